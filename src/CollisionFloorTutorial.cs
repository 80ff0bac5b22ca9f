/*
 * Restarts tutorial step 3 when the dropped block hits the floor.
 */
using UnityEngine;
using UnityEngine.UI;

public class CollisionFloorTutorial : MonoBehaviour {

	public GameObject estadoObject;
	public Text tracking;
	public Button up;
	public Button down;
	public Button left;
	public Button right;
	private estadosTutorial estados;
	// Use this for initialization
	void Start () {
		estados=estadoObject.GetComponent<estadosTutorial>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Only in step 3: keeps just the block's yaw so it stands level, reactivates control, clears
	/// the OK flag, shows the four direction buttons again and asks the player to try again.
	/// </summary>
	void OnCollisionEnter(Collision collision){
		if(estados.stepNumber==3){
			Vector3 euler = estados.cubeSelect.transform.rotation.eulerAngles;
			estados.cubeSelect.transform.rotation = Quaternion.Euler(new Vector3(0, euler.y, 0));
			estados.Active=true;
			estados.TouchOkButton=false;
			up.image.enabled=true;
			down.image.enabled=true;
			left.image.enabled=true;
			right.image.enabled=true;
			if(estados.spanish){
				tracking.text=AjusteEnum.TRY_AGAIN.espanol;
			}else{
				tracking.text=AjusteEnum.TRY_AGAIN.ingles;
			}
		}
	}
}
