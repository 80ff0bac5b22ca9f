/*
 * When a collider leaves this trigger, it reveals the four move buttons and the green zone, sets
 * tutorial step 3, and shows the STEP_4 text in the chosen language.
 */
using UnityEngine;
using UnityEngine.UI;

public class TriggerOutBlock : MonoBehaviour {

	public GameObject estadoGameObject;
	public GameObject moveUp, moveDown, moveRight, moveLeft, zoneGreen;

	private estadosTutorial estado;
	public Text tracking;

	void Start () {
		estado = estadoGameObject.GetComponent <estadosTutorial>();
	}

	void Update () {
		
	}

	void OnTriggerExit(Collider collision) {
		showButtons ();
		estado.stepNumber = 3;
		if (estado.spanish) {
			tracking.text = AjusteEnum.STEP_4.espanol;
		} else {
			tracking.text = AjusteEnum.STEP_4.ingles;
		}
	}

	private void showButtons(){
		moveUp.SetActive (true);
		moveDown.SetActive (true);
		moveRight.SetActive (true);
		moveLeft.SetActive (true);
		zoneGreen.SetActive (true);
	}
}
