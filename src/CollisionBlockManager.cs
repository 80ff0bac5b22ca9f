/*
 * Attached to the selected block, so that its collision and trigger callbacks reach the BlockMover
 * on the "ComponetEstados" object. That object is found by name in Awake and must exist in the
 * scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class CollisionBlockManager : MonoBehaviour {
	public BlockMover mover;

	void Awake(){
		mover = GameObject.Find ("ComponetEstados").GetComponent<BlockMover>();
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
