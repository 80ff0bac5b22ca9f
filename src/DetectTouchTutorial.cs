/*
 * Handles tutorial step 1 by raycasting each tap into the scene. Touching a block tagged "fichas"
 * selects it and moves the tutorial to step 2. It also attaches the collision forwarder, calls
 * ManagerTutorial.Prepare and shows the play controls.
 */
using UnityEngine.UI;
using UnityEngine;

public class DetectTouchTutorial : MonoBehaviour{
	
	private estadosTutorial estado;
	public Text tracking;
	public GameObject play;
	public GameObject outBlock;
	public Material selectBlock;
	public Material colorNormal;
	private ManagerTutorial managerTutorial;

	void Start () {
		estado = base.gameObject.GetComponentInChildren<estadosTutorial> ();
		managerTutorial = base.gameObject.GetComponent<ManagerTutorial> ();
	}


	void Update () {
		if ((Input.GetMouseButtonDown (0) || Input.touchCount > 0)) {
			// Taps are ignored in every other step, so only one block can be picked.
			if(estado.stepNumber==1){
				changePropertiesToFichas ();
			}
		}
	}
	
	void changePropertiesToFichas(){
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit hit;
		if (Physics.Raycast (ray, out hit)) {
			GameObject touchedObject = hit.transform.gameObject;
			if (touchedObject.tag.Equals("fichas")) {
				touchedObject.GetComponent<MeshRenderer>().material = selectBlock;
				// The temporary "notTouch" tag keeps changeColorYellowToNormal from overwriting
				// this block's new material; the tag is restored right after.
				touchedObject.tag="notTouch";
				estado.stepNumber=2;
				estado.cubeSelect=touchedObject;
				touchedObject.AddComponent<CollisionBlockManagerTutorial>();
				managerTutorial.Prepare();
				outBlock.SetActive(true);
				showMessageStep2();
				changeColorYellowToNormal();
				touchedObject.tag="fichas";
				play.SetActive(true);
			}else if(touchedObject.tag.Equals("notTouch")){
				if(estado.spanish){
					tracking.text=AjusteEnum.MOVE_OTHER_TAB.espanol;
				}else{
					tracking.text=AjusteEnum.MOVE_OTHER_TAB.ingles;
				}
			}

		}
	}

	private void showMessageStep2() {
		if(estado.typeGameAccelerometer){
			tracking.text=AjusteEnum.STEP_2.getTraduccion(estado.spanish);
		}else{
			tracking.text=AjusteEnum.STEP_2_BUTTONS.getTraduccion(estado.spanish);
		}
	}

	private void changeColorYellowToNormal() {
		GameObject[] fichas = GameObject.FindGameObjectsWithTag("fichas");
		foreach (GameObject ficha in fichas) {
			ficha.GetComponent<MeshRenderer> ().material = colorNormal;
		}
	}
}
