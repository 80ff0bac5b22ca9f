/*
 * Runs a tutorial scene: it takes the control mode (accelerometer or buttons) from an object left
 * by the menu, shows localized step text and wires the buttons. Awake reads the mode and destroys
 * that object, then Start sets the texts and listeners. Pressing play checks the phone tilt in
 * accelerometer mode, then advances to step 3, which moves the front wall and enables steering.
 * FixedUpdate moves the selected block only while the tutorial state is active. The ok button
 * hands the block to gravity and reveals a play button that loads the game.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;

public class ManagerTutorial : SuperMover
{	
	private const float SPEED_OK = 0.4f;
	/// <summary>
	/// Reference screen width for font scaling: getFontSize(40) on a 522-pixel-wide screen gives
	/// 80.
	/// </summary>
	private const double WIDTH_BASE = 261;

	public Button menu;
	public Button play;
	public Button resert;
	public Text tranking; 
	public GameObject playObject; 

	private ManagerCollisions managerCollisions;
	public Button okButton;
	public GameObject jugar;
	public Text jugarText;
	public GameObject phoneX;
	public GameObject phoneZ;
	public GameObject moveIzquierda;
	public GameObject moveDerecha;
	public GameObject moveEnfrente;
	public GameObject moveAtras;

	/// <summary>
	/// Awake and Start fetch the same child component, so estado and estadoTuto refer to one
	/// estadosTutorial.
	/// </summary>
	private estadosTutorial estadoTuto;
	public GameObject paredEnfrente;

	public static ManagerTutorial Instance { get; private set; }

	public Button up;
	public Button down;
	public Button left;
	public Button right;
	public Button derecha;
	public Button izquierda;
	public Button enfrente;
	public Button atras;

	private Button jugarButton;
	private Vector3 posicionToPlay = new Vector3(0,0,-3.5f);

	/// <summary>
	/// Awake runs before any Start in the scene, so Instance and the control mode are set before
	/// other scripts' Start methods can read them.
	/// </summary>
	private void Awake(){
		Instance = this;

		estado = gameObject.GetComponentInChildren<estadosTutorial> ();
		setTypeGame ();
	}

	private void setTypeGame(){
		// If no MetadataMenu exists, typeGameAccelerometer is left unchanged; the object is
		// destroyed once it has been read.
		GameObject metadataMenu = GameObject.Find("MetadataMenu");

		if (metadataMenu != null) {
			string typeGame = metadataMenu.GetComponent<MetadataMenu> ().typeGame;
			if (typeGame.Equals (AjusteEnum.TYPE_GAME_ACCELEROMETER)) {
				estado.typeGameAccelerometer = true;
			} 

			Destroy(metadataMenu);
		}
	}

	void Start () {
		// Time.timeScale outlives scene loads; a game left paused or over would freeze the tutorial.
		Time.timeScale = 1;
		jugarText.fontSize = getFontSize (40);
		MASS_MOVE_FICHA = 0.3f;
		estadoTuto = gameObject.GetComponentInChildren<estadosTutorial> ();
		jugarButton = jugar.GetComponent<Button> ();

		estadoTuto.stepNumber = 1;

		tranking.fontSize = getFontSize (22);

		// Only an exact match with the Spanish setting selects Spanish; an unset or other value
		// falls back to English.
		if (PlayerPrefs.GetString (AjusteEnum.IDIOMA).Equals (AjusteEnum.ESPANOL)) {
			estadoTuto.spanish = true;
		}

		if (estadoTuto.spanish) {
			tranking.text = AjusteEnum.STEP_1.espanol;
		} else {
			tranking.text = AjusteEnum.STEP_1.ingles;
		}

		menu.onClick.AddListener(() => {
			SceneManager.LoadScene("menu");
			});

		resert.onClick.AddListener(() => {
			// Passes the current mode to build before reloading, so the restarted tutorial can
			// read it again.
			MetadataGameObjectCreator.build(estado.typeGameAccelerometer);
			SceneManager.LoadScene("loadingTutorial");
		});

		// Ends steering, removes the tutorial collision component from the selected block and
		// enables gravity so it drops, then hides every control and shows the play button.
		okButton.onClick.AddListener(() => {
			estadoTuto.TouchOkButton = true;
			estadoTuto.Active = false;
			CollisionBlockManagerTutorial colisionInscripta = estado.cubeSelect.GetComponent<CollisionBlockManagerTutorial> ();
			Destroy(colisionInscripta);
			rigidBody.useGravity = true;

			if (estadoTuto.spanish) {
				tranking.text = AjusteEnum.STEP_6.espanol;
			} else {
				tranking.text = AjusteEnum.STEP_6.ingles;
			}

			hideButtons();

			jugar.SetActive(true);
		});

		play.onClick.AddListener(() => {
			// In button mode the check always passes; in accelerometer mode an invalid tilt leaves
			// the tutorial on its current step.
			if (checkPhonePositionIfSelectedAccelerometer()) {
				if (estado.typeGameAccelerometer == true){
					avanzarAlPaso3(AjusteEnum.STEP_3);
				} else {
					avanzarAlPaso3(AjusteEnum.STEP_3_BUTTONS);
				} 
			}
		});

		if (estadoTuto.spanish) {
			jugarText.text = AjusteEnum.JUGAR.espanol;
		} else {
			jugarText.text = AjusteEnum.JUGAR.ingles;
		}

		jugarButton.onClick.AddListener(() => {
			MetadataGameObjectCreator.build(estado.typeGameAccelerometer);
			SceneManager.LoadScene("loading");
		});
	}

	private void hideButtons(){
		up.image.enabled = false; 
		down.image.enabled = false; 
		left.image.enabled = false;
		right.image.enabled = false;
		okButton.image.enabled = false;

		derecha.image.enabled = false;
		izquierda.image.enabled = false;
		enfrente.image.enabled = false;
		atras.image.enabled = false;
	}

	public void avanzarAlPaso3(Traduciones step3) {
		moveWallToPlay ();
		estadoTuto.Active = true;
		playObject.SetActive (false);
		estadoTuto.stepNumber = 3;
		if (estadoTuto.spanish) {
			tranking.text = step3.espanol;
		} else {
			tranking.text = step3.ingles;
		}

		// The four directional hints are shown only in button mode.
		if (!estado.typeGameAccelerometer) {
			moveIzquierda.SetActive (true);
			moveDerecha.SetActive (true);
			moveEnfrente.SetActive (true);
			moveAtras.SetActive (true);
		}
	}

	private void moveWallToPlay(){
		paredEnfrente.transform.position = posicionToPlay;
	}

	protected override void accionesParaMorirSiMoveOkAndCollision(string collisionName){}

	private bool checkPhonePositionIfSelectedAccelerometer(){
		if (estado.typeGameAccelerometer == true){
			return checkPositionCellPhone ();
		}

		return true;
	}

	// Return true is phone position is valid
	private bool checkPositionCellPhone(){
		// A valid reading is stored in estado; an invalid one shows a hint animation and a warning
		// instead.
		float phoneZVal = Input.acceleration.z;
		float phoneXVal = Input.acceleration.x;

		bool isValidPosition = ! CorrectPosition.isBadPhonePosition (phoneXVal, phoneZVal);
		if (isValidPosition == true) {
			estado.AccelerationZ = phoneZVal;
			estado.AccelerationX = phoneXVal;
			showAnimationX (false);
			showAnimationZ (false);
			tranking.text = string.Empty;
		} else {
			// Z is tested first, so when both axes are out of range only the Z animation appears.
			if (CorrectPosition.isBadAccelerationZ (phoneZVal)) {
				showAnimationZ (true);
			} else {
				showAnimationX (true);
			}

			// Each invalid press starts its own coroutine, which hides both animations one second
			// later.
			StartCoroutine (timeToDisableAnimation ());
			if (estadoTuto.spanish) {
				tranking.text = AjusteEnum.INVALID_POSICION.espanol; 
			} else {
				tranking.text = AjusteEnum.INVALID_POSICION.ingles; 
			}
		}

		return isValidPosition;
	}

	public IEnumerator timeToDisableAnimation(){
		yield return new WaitForSeconds(1);
		showAnimationX (false);
		showAnimationZ (false);
	}

	private void showAnimationX(bool show){
		phoneX.SetActive (show); 
	}

	private void showAnimationZ(bool show){
		phoneZ.SetActive (show);
	}

	/// <summary>
	/// The product stays an int, and the division by the double gives a double that ToInt32 rounds;
	/// 22 * 1080 / 261 ≈ 91.03 gives 91.
	/// </summary>
	private int getFontSize(int defaultValue){
		return Convert.ToInt32(defaultValue * Screen.width / WIDTH_BASE);
	}

	void Update () {}

	public void Prepare() {
		seletedBlock = estado.cubeSelect;
		changeRigidBodyProperties ();
	}

	/// <summary>
	/// Nothing moves until a block is selected and the tutorial is active.
	/// </summary>
	void FixedUpdate () {
		if (estado.cubeSelect != null && estadoTuto.Active) {
			if (!estadoTuto.moveOk) {
				triggerTopClick();
				triggerLowClick();

				triggerRightPressionClick();
				triggerLeftPressionClick();

				// Button mode reads the four extra direction buttons and uses getDireccionButtons;
				// accelerometer mode uses getDireccion.
				if (!estado.typeGameAccelerometer) {
					triggerAtrasPressionClick();
					triggerEnfrentePressionClick();
					triggerIzquierdaPressionClick();
					triggerDerechaPressionClick();
					rigidBody.MovePosition (rigidBody.position + getDireccionButtons() * SPEED * Time.deltaTime);
				} else {
					rigidBody.MovePosition (rigidBody.position + getDireccion () * SPEED * Time.deltaTime);
				}

				Quaternion movementRotation = rigidBody.rotation;
				corregirRotacion (movementRotation);
				rigidBody.MoveRotation (movementRotation * getRotacion ());

				soloPruebasCompu ();
			} else {
				// Once moveOk is set, input is ignored and the block sinks straight down at SPEED
				// units per second.
				rigidBody.MovePosition (rigidBody.position + new Vector3 (0, -1, 0) * SPEED * Time.deltaTime);
			}
		}
	}
}
