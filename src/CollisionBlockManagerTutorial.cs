/*
 * Tutorial counterpart of the block collision forwarder. Each collision and trigger callback on
 * the block is passed to the ManagerTutorial on the "Canvas" object, found by name in Awake.
 * Instance points at the most recently awakened copy.
 */
using UnityEngine;
using UnityEngine.UI;

public class CollisionBlockManagerTutorial : MonoBehaviour {
	public ManagerTutorial mover;
	public static CollisionBlockManagerTutorial Instance { get; private set; }
	void Awake(){
		Instance = this;
		GameObject canvas = GameObject.Find ("Canvas");
		mover = canvas.GetComponent<ManagerTutorial>();
	}

	
	void OnCollisionExit(Collision collision){
		mover.OnCollisionExitBlock (collision);
	}
	
	void OnCollisionStay(Collision collision){
		mover.OnCollisionStayBlock (collision);
	}
	
	void OnCollisionEnter(Collision collision){
		mover.OnCollisionEnterBlock (collision);
	}
	
	void OnTriggerStay(Collider collision){
		mover.OnTriggerStayBlock (collision);
	}
	
	void OnTriggerEnter(Collider collision){
		mover.OnTriggerEnterBlock (collision);
	}
}
