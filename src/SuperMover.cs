/*
 * Base for moving a selected block from button flags or device tilt. Trigger methods turn
 * SuperEstados Down/Up flags into private press flags. The get methods read those flags into a
 * movement vector or rotation and reset them on read, so motion continues only while a trigger
 * method keeps raising them. Wall triggers record a collider's x/z, and staying in the trigger
 * snaps the block back to that coordinate. Subclasses decide what a collision means through
 * accionesParaMorirSiMoveOkAndCollision.
 */
using UnityEngine;

public abstract class SuperMover : MonoBehaviour {

	private Vector3 VECTOR_CERO = new Vector3(0, 0, 0) ;

	/// <summary>
	/// Step size for every button-driven axis, both vertical and horizontal.
	/// </summary>
	private const float SPEED_VERTICAL = 0.3f;

	protected float SPEED = 5f;

	protected float MASS_MOVE_FICHA = 1.5f;
	/// <summary>
	/// Press flags: each is set by its trigger method and consumed by the matching get method.
	/// </summary>
	private bool moveUp = false;
	private bool moveDown = false;
	private bool moveRightPression = false;
	private bool moveLeftPression = false;
	private bool moveAtrasPression = false;
	private bool moveEnfrentePression = false;
	private bool moveIzquierdaPression = false;
	private bool moveDerechaPression = false;
	protected Rigidbody rigidBody;
	protected SuperEstados estado;
	protected GameObject seletedBlock;	
	protected bool hadGotMove = false;
	/// <summary>
	/// x/z of the most recently entered trigger; only one pair is kept.
	/// </summary>
	private float positionX;
	private float positionZ;

	/// <summary>
	/// Must run before any method that uses rigidBody: corregirRotacion, triggerTopClick and
	/// soloPruebasCompu.
	/// </summary>
	protected void changeRigidBodyProperties(){
		rigidBody = seletedBlock.GetComponent<Rigidbody> ();
		rigidBody.mass = MASS_MOVE_FICHA;
		rigidBody.useGravity = false;
	}

	/// <summary>
	/// Stops all linear and angular motion of the cached body.
	/// </summary>
	protected void corregirRotacion(Quaternion rotation){
		rigidBody.angularVelocity = VECTOR_CERO;
		rigidBody.velocity = VECTOR_CERO;
		rotation.z = 0;
		rotation.x = 0;
	}

	/// <summary>
	/// While Down is set, the press flag is raised. Once Up is also set, the flag and both state
	/// flags are cleared. A Down and Up seen in the same call therefore produce no move.
	/// </summary>
	protected void triggerAtrasPressionClick(){
		if (estado.MoveAtrasClickDown) {
			moveAtrasPression = true;
		}
		if(estado.MoveAtrasClickDown && estado.MoveAtrasClickUp){
			moveAtrasPression = false;
			estado.MoveAtrasClickDown = false;
			estado.MoveAtrasClickUp = false;
		}
	}


	protected void triggerEnfrentePressionClick(){
		if (estado.MoveEnfrenteClickDown) {
			moveEnfrentePression = true;
		}
		if(estado.MoveEnfrenteClickDown && estado.MoveEnfrenteClickUp){
			moveEnfrentePression = false;
			estado.MoveEnfrenteClickDown = false;
			estado.MoveEnfrenteClickUp = false;
		}
	}

	protected void triggerIzquierdaPressionClick(){
		if (estado.MoveIzquierdaClickDown) {
			moveIzquierdaPression = true;
		}
		if(estado.MoveIzquierdaClickDown && estado.MoveIzquierdaClickUp){
			moveIzquierdaPression = false;
			estado.MoveIzquierdaClickDown = false;
			estado.MoveIzquierdaClickUp = false;
		}
	}

	protected void triggerDerechaPressionClick(){
		if (estado.MoveDerechaClickDown) {
			moveDerechaPression = true;
		}
		if(estado.MoveDerechaClickDown && estado.MoveDerechaClickUp){
			moveDerechaPression = false;
			estado.MoveDerechaClickDown = false;
			estado.MoveDerechaClickUp = false;
		}
	}

	/// <summary>
	/// Mixes the two button axes diagonally. For example, forward plus right gives x=0.3 and z=0.3,
	/// which yields (0, y, 0.6), or (0, y, -0.6) with the camera inverted.
	/// </summary>
	protected Vector3 getDireccionButtons(){
		if (estado.invertPosicionCamera) {
			float x = getXButtons ();
			float z = getZButtons ();
			return new Vector3 (-x + z, getAccelerationY (), -x - z);
		} else {
			float x = getXButtons ();
			float z = getZButtons ();
			return new Vector3 (x - z, getAccelerationY (), x + z);
		}
	}

	/// <summary>
	/// Both flags are reset on read; if both were set, forward wins and x is 0.3.
	/// </summary>
	protected float getXButtons(){
		float x = 0;
		if (moveAtrasPression) {
			moveAtrasPression = false;
			x = -SPEED_VERTICAL;
		}
		if (moveEnfrentePression) {
			moveEnfrentePression = false;
			x = SPEED_VERTICAL;
		}
		return x;
	}

	protected float getZButtons(){
		float z = 0;
		if (moveIzquierdaPression) {
			moveIzquierdaPression = false;
			z = -SPEED_VERTICAL;
		}
		if (moveDerechaPression) {
			moveDerechaPression = false;
			z = SPEED_VERTICAL;
		}
		return z;
	}

	/// <summary>
	/// Right wins over left. At deltaTime 0.02 this gives a turn of -1.8° about Y for this frame.
	/// </summary>
	protected Quaternion getRotacion(){
		if(moveRightPression){
			return Quaternion.Euler(new Vector3(0, -90, 0) * Time.deltaTime);
		}else if(moveLeftPression){
			return Quaternion.Euler(new Vector3(0, 90, 0) * Time.deltaTime);
		}else{
			return Quaternion.Euler(VECTOR_CERO);
		}
	}
		
	protected void triggerLeftPressionClick(){
		if (estado.MoveLeftClickDown) {
			moveLeftPression = true;
		}
		if(estado.MoveLeftClickDown && estado.MoveLeftClickUp){
			moveLeftPression = false;
			estado.MoveLeftClickDown = false;
			estado.MoveLeftClickUp = false;
		}
	}

	protected void triggerRightPressionClick(){
		if (estado.MoveRighClickDown) {
			moveRightPression = true;
		}
		if(estado.MoveRighClickDown && estado.MoveRighClickUp){
			moveRightPression = false;
			estado.MoveRighClickDown = false;
			estado.MoveRighClickUp = false;
		}
	}

	/// <summary>
	/// Tilt is measured against the stored baseline. For example, a reading of 0.5 with baseline
	/// 0.2 gives x=0.3. The inverted camera flips the x sign instead of the z sign.
	/// </summary>
	protected Vector3 getDireccion(){
		float x = Input.acceleration.x - estado.AccelerationX;
		float z = Input.acceleration.z - estado.AccelerationZ;
		soloPruebasCompu ();
		if (estado.invertPosicionCamera) {
			return new Vector3 (-x, getAccelerationY(), z);
		} else {
			return new Vector3 (x, getAccelerationY(), -z);
		}
	}

	/// <summary>
	/// Down is checked last, so it overrides up when both are set.
	/// </summary>
	protected float getAccelerationY(){
		float y = 0;
		if (moveUp) {
			moveUp = false;
			y = SPEED_VERTICAL;
		}			
		if(moveDown){
			moveDown = false;
			y = -SPEED_VERTICAL;
		}
		return y;
	}

	protected void triggerLowClick(){
		if (estado.MoveLowClickDown) {
			moveDown = true;
		}
		if(estado.MoveLowClickDown && estado.MoveLowClickUp){
			moveDown = false;
			estado.MoveLowClickDown = false;
			estado.MoveLowClickUp = false;
		}
	}

	/// <summary>
	/// Unlike the other triggers, a press also turns gravity off, and a release marks hadGotMove.
	/// </summary>
	protected void triggerTopClick(){
		if (estado.MoveTopClickDown) {
			moveUp = true;
			rigidBody.useGravity = false;
		}
		if(estado.MoveTopClickDown && estado.MoveTopClickUp){
			hadGotMove = true;
			moveUp = false;
			estado.MoveTopClickDown = false;
			estado.MoveTopClickUp = false;		
		}
	}

	/// <summary>
	/// Levels the block by zeroing the rotation's x and z components before passing the hit to the
	/// subclass.
	/// </summary>
	public void OnCollisionExitBlock(Collision collision) {
		Quaternion rotation = seletedBlock.transform.rotation;
		rotation.x = 0;
		rotation.z = 0;
		seletedBlock.transform.rotation = rotation;
		accionesParaMorirSiMoveOkAndCollision (collision.gameObject.name);
	}

	public void OnCollisionStayBlock(Collision collision) {
		accionesParaMorirSiMoveOkAndCollision (collision.gameObject.name);
	}

	public void OnCollisionEnterBlock(Collision collision) {
		accionesParaMorirSiMoveOkAndCollision (collision.gameObject.name);
	}

	/// <summary>
	/// Stores the trigger's position so OnTriggerStayBlock can push the block back to it.
	/// </summary>
	public void OnTriggerEnterBlock(Collider collision) {
		positionX = collision.gameObject.transform.position.x;
		positionZ = collision.gameObject.transform.position.z;

	}

	/// <summary>
	/// With the camera inverted, the left/right and front/back wall names swap roles.
	/// </summary>
	public void OnTriggerStayBlock(Collider collision) {
		Vector3 position = seletedBlock.transform.position;
		if (estado.invertPosicionCamera) {
			stopMoveIfTouchWallsInvertCamera (collision.gameObject.name, position);
		} else {
			stopMoveIfTouchWalls (collision.gameObject.name, position);
		}
	}

	private void stopMoveIfTouchWalls(string nameCollision, Vector3 position){
		positionXIsHighest(nameCollision, position, "paredIzq");
		positionXIsLest(nameCollision, position, "paredDer");
		positionZIsHighest(nameCollision, position, "paredEnfrente");
		positionZIsLest(nameCollision, position, "paredAtras");
	}

	private void stopMoveIfTouchWallsInvertCamera(string nameCollision, Vector3 position){
		positionXIsHighest(nameCollision, position, "paredDer");
		positionXIsLest(nameCollision, position, "paredIzq");
		positionZIsHighest(nameCollision, position, "paredAtras");
		positionZIsLest(nameCollision, position, "paredEnfrente");
	}

	/// <summary>
	/// For example, entering paredIzq at x=4 and drifting to x=3.8 gives positionX &gt; x, so the
	/// block snaps back to x=4.
	/// </summary>
	private void positionXIsHighest(string nameCollision, Vector3 position, string nameWall){
		if (nameCollision.Equals (nameWall) && positionX > position.x ) {
			seletedBlock.transform.position = new Vector3 (positionX, position.y, position.z);
		}
	}

	private void positionXIsLest(string nameCollision, Vector3 position, string nameWall){
		if (nameCollision.Equals (nameWall) && positionX < position.x ) {
			seletedBlock.transform.position = new Vector3 (positionX, position.y, position.z);
		}
	}

	private void positionZIsHighest(string nameCollision, Vector3 position, string nameWall){
		if (nameCollision.Equals (nameWall) && positionZ > position.z ) {
			seletedBlock.transform.position = new Vector3 (position.x, position.y, positionZ);
		}
	}

	private void positionZIsLest(string nameCollision, Vector3 position, string nameWall){
		if (nameCollision.Equals (nameWall) && positionZ < position.z ) {
			seletedBlock.transform.position = new Vector3 (position.x, position.y, positionZ);
		}
	}

	/// <summary>
	/// Receives the name of the object that was hit on collision enter, stay and exit.
	/// </summary>
	protected abstract void accionesParaMorirSiMoveOkAndCollision (string name);

	/// <summary>
	/// In the macOS editor only, the D, L, A and R keys move the body directly along its local
	/// forward, left, back and right axes.
	/// </summary>
	protected void soloPruebasCompu(){
		if (Application.platform == RuntimePlatform.OSXEditor) {
			if (Input.GetKey (KeyCode.D)) {
				rigidBody.MovePosition (rigidBody.position + seletedBlock.transform.TransformDirection (Vector3.forward) * SPEED * Time.deltaTime);
			}
			if (Input.GetKey (KeyCode.L)) {
				rigidBody.MovePosition (rigidBody.position + seletedBlock.transform.TransformDirection (Vector3.left) * SPEED * Time.deltaTime);
			}
			if (Input.GetKey (KeyCode.A)) {
				rigidBody.MovePosition (rigidBody.position + seletedBlock.transform.TransformDirection (Vector3.back) * SPEED * Time.deltaTime);
			}
			if (Input.GetKey (KeyCode.R)) {
				rigidBody.MovePosition (rigidBody.position + seletedBlock.transform.TransformDirection (Vector3.right) * SPEED * Time.deltaTime);	
			}
		}	
	}
}
