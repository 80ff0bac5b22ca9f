/*
 * Drives the block the player picked in the main game. Prepare takes the selected block from
 * Estados, adjusts its rigidbody and attaches CollisionBlockManager, which routes the block's
 * collisions back here. While Estados is active, FixedUpdate moves and rotates the block from the
 * buttons or the accelerometer. Pressing OK deactivates Estados and lowers the block at a fixed
 * speed until a collision reaches accionesParaMorirSiMoveOkAndCollision. That method decides win
 * or loss from ultimasFichas, updates score, sound and UI, rotates the recent-block list and
 * detaches the forwarder.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class BlockMover : SuperMover {

	private const string FICHAS = "fichas";
	private const string VELOCIDAD_CERO = "velocidadCero";
	private const string PISO = "piso";

	private const float SPEED_VERTICAL = 0.3f;
	private const float SPEED_OK = 0.4f;

	private DetectTouch detectTouch; 
	private movimientos playPause; 

	private Estados estadoGameClasic;

	private bool moveOk;
	private ManagerCollisions managerCollisions;
	private bool activeUpdates;
	public GameObject componenteEstados;
	public GameObject canvas;
	public GameObject piso;
	public Button  okButton;
	public Text score;

	void Awake(){
		estado = componenteEstados.GetComponent<Estados> ();
		estadoGameClasic=componenteEstados.GetComponent<Estados> ();
		detectTouch = componenteEstados.GetComponent<DetectTouch>();
		playPause=canvas.GetComponent<movimientos>();
		managerCollisions = piso.GetComponent<ManagerCollisions> ();
	}

	/// <summary>
	/// FixedUpdate does nothing until this runs, because activeUpdates stays false until here;
	/// cubeSelect must already hold the chosen block.
	/// </summary>
	public void Prepare(){
		seletedBlock = estado.cubeSelect;
		changeRigidBodyProperties ();
		activeUpdates = true;
		seletedBlock.AddComponent<CollisionBlockManager> ();
	}
	// Use this for initialization
	void Start () {
		hadGotMove = false;
		// When hadGotMove is still false, the landing logic runs at once with the floor name. That
		// counts as game over unless that name is in ultimasFichas.
		okButton.onClick.AddListener (() => { 
			estadoGameClasic.setActive(false);
			moveOk=true;
			rigidBody.mass=estado.originalMass;
			playPause.showButtons(false);
			playPause.showStartButton(false);
			if(!hadGotMove){
				accionesParaMorirSiMoveOkAndCollision(PISO);
			}
		});

	}

	bool isActive(){
		return estadoGameClasic.isActive ();	
	}

	void FixedUpdate(){
		if (activeUpdates) {
			if (isActive ()) {
				triggerTopClick ();
				triggerLowClick ();
				triggerRightPressionClick ();
				triggerLeftPressionClick ();
				if (!estado.typeGameAccelerometer) {
					triggerAtrasPressionClick ();
					triggerEnfrentePressionClick ();
					triggerIzquierdaPressionClick ();
					triggerDerechaPressionClick ();
		
					// The direction is scaled by SPEED and the step delta, so the speed is per
					// second rather than per physics step.
					rigidBody.MovePosition (rigidBody.position + getDireccionButtons ()*SPEED * Time.deltaTime);
				} else {
					rigidBody.MovePosition (rigidBody.position + getDireccion ()*SPEED* Time.deltaTime);
				}
		
				Quaternion movementRotation = rigidBody.rotation;
				corregirRotacion(movementRotation);
				rigidBody.MoveRotation (movementRotation*getRotacion ());
		
				soloPruebasCompu ();
			} else if (moveOk) {
				moveDownOk (SPEED_OK);
			} 
		}
	}

	void moveDownOk(float speed){
		rigidBody.MovePosition (rigidBody.position + new Vector3 (0, -1, 0)*speed * Time.deltaTime); //mueve para abajo
	}

	protected override void accionesParaMorirSiMoveOkAndCollision(string collisionName) {
		// moveOk makes this run only once per drop, and contacts named "techo" are ignored so they
		// do not end it.
		if (moveOk && !collisionName.Equals("techo")) {
			moveOk=false;			
			rigidBody.useGravity=true;
			bool gameOver = isGameOver(collisionName);
			playPause.moveWallToTouch();
			setAudio(gameOver);
			showGameOver (gameOver);			
			if (gameOver) {
				playPause.showCustumButton(false);
				playPause.showStartButton(false);				
				// WaitForSeconds uses scaled time, so the coroutine waits 0.1 s before freezing
				// the game with timeScale 0.
				StartCoroutine(stopTime ());
			}
			changeRegistroUltimasFichas(gameOver,seletedBlock.name);
			playPause.playPauseActionWithoutTime ();
			detectTouch.setOriginalPropertiesToLastSelect();
			hadGotMove=false;
			CollisionBlockManager managerFichaActive=seletedBlock.GetComponent<CollisionBlockManager>();
			managerFichaActive.enabled=false;
			Destroy(managerFichaActive);//elimina el collisionManager de la ficha 
		}
	}
	public IEnumerator stopTime(){	
		yield return new WaitForSeconds(0.1f);
		Time.timeScale=0;
	}
	void showGameOver(bool losser){
		if (losser) {
			managerCollisions.acccionToShowGameOver ();
		}
	}
	void changeRegistroUltimasFichas(bool losser,string name){
		List<string> ultimasFichas = estadoGameClasic.ultimasFichas;
		// Drops the oldest name and appends the played one, so the list keeps its length; an empty
		// list would throw here.
		ultimasFichas.Remove(ultimasFichas[0]);
		ultimasFichas.Add(name);//agrega el nombre de la ficha jugada
	}
	void setAudio(bool losser){
		if (losser) {
			playSound (estadoGameClasic.audioSourceLost);
			playPause.saveScoreFinal();
		} else {
			valorFicha valorBlock=seletedBlock.GetComponentInChildren<valorFicha>();
			int point=CalculateScore.calcularScore(valorBlock);
			int nuevoScore =estadoGameClasic.puntuacion+point;
			estadoGameClasic.puntuacion=nuevoScore;
			score.text=string.Empty+nuevoScore;
			playSound (estadoGameClasic.audioSourceWiner);
			playPause.NewRanking(nuevoScore);
			playPause.StopScoreUp("+"+point);
		}
	}
	void playSound(AudioSource audioSource){
		if (!estadoGameClasic.mute) {
			audioSource.Play ();
		}
	}

	/// <summary>
	/// Landing on any block in the recent list is a success; any other contact, such as the floor,
	/// ends the game.
	/// </summary>
	bool isGameOver(string nameCollision){
		foreach (string name in estadoGameClasic.ultimasFichas) {
			if(nameCollision.Equals(name)){
				return false;
			} 
		}
		return true;
	}
}
