/*
 * Tutorial green zone. While something stays inside and the OK button hasn't been touched, it sets
 * step 4, shows the OK button and the STEP_5 text. Leaving sets step 3, hides the OK and play
 * buttons, and shows STEP_4.
 */
using UnityEngine;
using UnityEngine.UI;

public class TriggerGreenZone : MonoBehaviour {

	public GameObject estadoGameObject;
	private estadosTutorial estado;
	public Text tracking;
	public Button okButton;
	public GameObject playOriginalGameButton;

	// Use this for initialization
	void Start () {
		// estado is resolved here, so both trigger handlers depend on Start having run.
		estado = estadoGameObject.GetComponent <estadosTutorial>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerStay(Collider collision) {
		if (!estado.TouchOkButton) {
			estado.stepNumber = 4;
			okButton.image.enabled = true; 
			if (estado.spanish) {
				tracking.text = AjusteEnum.STEP_5.espanol;
			} else {
				tracking.text = AjusteEnum.STEP_5.ingles;
			}
		} 
	}

	void OnTriggerExit(Collider collision) {
		estado.stepNumber = 3;
		okButton.image.enabled = false; 
		playOriginalGameButton.SetActive (false);
		if (estado.spanish) {
			tracking.text = AjusteEnum.STEP_4.espanol;
		} else {
			tracking.text = AjusteEnum.STEP_4.ingles;
		}
	}

}
