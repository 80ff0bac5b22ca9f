/*
 * Drives the play screen's controls: it pauses and resumes through the global Time.timeScale,
 * shows and hides control buttons, flips the camera, and runs timed score and record popups. Most
 * game state sits in the Estados component found on the "ComponetEstados" object, so Awake must
 * finish before Start and any button handler runs. In accelerometer mode, starting or resuming
 * passes through checkPositionCellPhone, which gates play on the phone's tilt and shows hints when
 * the tilt is off. Leaving the scene by restart, menu or the Android back key always calls
 * saveScoreFinal first.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using System;
using UnityEngine.UI;

public class movimientos : MonoBehaviour
{
	/* Object Fixtures*/
	private Estados estado;
	/// <summary>
	/// Taken from the same "ComponetEstados" object as estado; it is used only when the selected
	/// cube has no BlockMover of its own.
	/// </summary>
	private BlockMover blockMover;

	public Button restart;
	public Button menu;
	public Button start;
	public Button playPauseButton;
	public Button custumButton;
	public Button ok;
	public Button up;
	public Button down;
	public Button leftPression;
	public Button rigthPression;
	public Button enfrentePression;
	public Button atrasPression;
	public Button derechaPression;
	public Button izquierdaPression;
	public Text accelerationXText;
	public Text accelerationZText;
	public Text tracking;
	public GameObject paredEnfrente;
	public Sprite play;
	public Sprite pauseSprite;
	/// <summary>
	/// Tracks whether the play/pause button shows the playing state. It is kept apart from
	/// estado.isActive() and from Time.timeScale, and the two toggles below change them in
	/// different combinations.
	/// </summary>
	private bool isPlay;
	/// <summary>
	/// The wall sits at z -6 while pieces are chosen and at z -3.5 during play.
	/// </summary>
	private Vector3 posicionToSelectFichas = new Vector3(0.0f, 0.0f, -6.0f);
	private Vector3 posicionToPlay = new Vector3(0.0f, 0.0f, -3.5f);
	public GameObject phoneX;
	public GameObject phoneZ;
	public GameObject scoreUp;
	public GameObject hightScore;
	private string idioma;
	private bool showSubMenu;
	public Canvas submenu;
	public Button invertCameraButton;
	public GameObject pivotCamera;
	public Sprite exitSprite;
	public Sprite custumSprite;
	public GameObject backgroundMenu;
	public GameObject opcionsMenu;
	public Text newRecordText;
	public GameObject wall;
	public Text trackingSubmenu;

	/*Inizialition*/
	private void Awake()
	{
		// The scene must contain an object with this exact name that holds both Estados and
		// BlockMover, because GameObject.Find returns null when nothing matches.
		var gameComponentState = GameObject.Find("ComponetEstados");
		estado = gameComponentState.GetComponent <Estados>();
		blockMover = gameComponentState.GetComponent <BlockMover>();
		setTypeGame();
	}

	/// <summary>
	/// Reads the game mode carried over from the previous scene on a MetadataMenu object. If no
	/// such object exists, typeGameAccelerometer keeps whatever value Estados already had.
	/// </summary>
	private void setTypeGame()
	{

		var metadataMenu = GameObject.Find("MetadataMenu");
		if(metadataMenu != null)
		{
			var typeGame = metadataMenu.GetComponent<MetadataMenu>().typeGame;
			if(typeGame.Equals(AjusteEnum.TYPE_GAME_ACCELEROMETER))
			{
				estado.typeGameAccelerometer = true;
			}
			// Destroyed after reading so the mode is used only once; the restart handler builds a
			// fresh one with MetadataGameObjectCreator.build for the next scene.
			Destroy(metadataMenu);
		}
	}

	void Start()
	{
		estado.puntuacion = 0;


		idioma = PlayerPrefs.GetString(AjusteEnum.IDIOMA);

		// Time.timeScale is global and is not reset by a scene load, so a scene left while paused
		// would otherwise start frozen.
		onPlay();

		accelerationXText.text = string.Empty;
		accelerationZText.text = string.Empty;

		// Saves the score, then recreates the metadata object with the current mode so setTypeGame
		// in the next scene keeps accelerometer or touch play.
		restart.onClick.AddListener(    delegate {

			saveScoreFinal();
			MetadataGameObjectCreator.build(estado.typeGameAccelerometer);

			SceneManager.LoadScene("loading");

		} );

		invertCameraButton.onClick.AddListener(    delegate {

			changeCameraView(pivotCamera.transform.rotation.eulerAngles, wall.transform.localScale);

		} );

		playPauseButton.onClick.AddListener(   delegate {

			// Pausing freezes time and hides the controls. Resuming happens only if the position
			// check passes; otherwise the game stays paused and the check shows the tilt hint.
			if(isPlay)
			{

				onPause();
				playPauseButton.image.sprite =   play;
				showButtons(false);
				// showButtons(false) just hid this button too, so it is shown again to let the
				// player resume.
				playPauseButton.image.enabled =   true;
				isPlay                        =   false;

				accelerationXText.text = string.Empty;
				accelerationZText.text = string.Empty;

			}
			else
			{
				if(checkPhonePositionIfSelectedAccelerometer())
				{
					
					showButtons(true);
					isPlay                   =   true;
					onPlay();
					playPauseButton.image.sprite = pauseSprite;

				}


			}


		}   
		                          );

		start.onClick.AddListener(   delegate {

			

			if(checkPhonePositionIfSelectedAccelerometer())
			{
				changeOptionsToPlay();
			}
			

		}   
		                          );

		menu.onClick.AddListener(   delegate {

			saveScoreFinal();

			SceneManager.LoadScene("menu");

		}   
		                        );

		custumButton.onClick.AddListener(   delegate {


			logicCustumButton();


		}   
		                                 );

	}

	/// <summary>
	/// Sets up a round in this order: activate estado, mark playing, move the wall forward, show
	/// the controls, hide Start, then drop the selected piece from primeras3Fichas.
	/// blockMover.Prepare() runs only when the selected cube carries no BlockMover.
	/// </summary>
	public void changeOptionsToPlay()
	{
		estado.setActive(true);
		isPlay   =   true;
		playPauseButton.image.sprite =   pauseSprite;
		moveWallToPlay();
		showButtons(true);
		showStartButton(false);
		checkIfIsPrimerasFichas();
		if(estado.cubeSelect.GetComponent<BlockMover>() == null)
		{
			blockMover.Prepare();
		}

	}

	/// <summary>
	/// Turns the camera pivot 180 degrees in yaw and mirrors the wall's x scale on every call. For
	/// example, yaw 0 becomes 180 when not inverted, and the next call takes 180 back to 0; the
	/// scale sign also flips back, so two calls restore the view.
	/// </summary>
	private void changeCameraView(Vector3 rotationCamera, Vector3 scaleWall)
	{
		if(estado.invertPosicionCamera)
		{
			estado.invertPosicionCamera  =   false;
			pivotCamera.transform.rotation  =   Quaternion.Euler(new Vector3(rotationCamera.x,rotationCamera.y-180,rotationCamera.z));
			wall.transform.localScale = new Vector3(-scaleWall.x,scaleWall.y,scaleWall.z);

		}
		else
		{
			estado.invertPosicionCamera  =   true;
			pivotCamera.transform.rotation  =   Quaternion.Euler(new Vector3(rotationCamera.x,rotationCamera.y+180,rotationCamera.z));
			wall.transform.localScale       =   new Vector3(-scaleWall.x,scaleWall.y,scaleWall.z);
		}
	}

	/// <summary>
	/// Removes only the first entry equal to the selected piece; the break leaves the loop right
	/// after Remove, so enumeration does not go on over a collection that just changed.
	/// </summary>
	private void checkIfIsPrimerasFichas()
	{
		var selectedFicha = estado.getSelectedFicha();
		foreach (var ficha in estado.primeras3Fichas)
		{
			if(selectedFicha.Equals(ficha))
			{
				estado.primeras3Fichas.Remove(ficha);
				break;
			}
		}
	}

	/// <summary>
	/// Toggles the options submenu. Closing it resumes time; if a round is active, the phone
	/// position is checked again, and a failed check ends the round and shows Start. With no active
	/// round, the wall goes back to the piece-selection spot. Opening it pauses, hides the controls
	/// and moves the wall to the play spot.
	/// </summary>
	public void logicCustumButton()
	{
		if(showSubMenu)
		{
			submenu.enabled               =   false;
			showSubMenu                   =   false;
			custumButton.image.sprite     =   custumSprite;
			backgroundMenu.SetActive(false);
			opcionsMenu.SetActive(true);
			onPlay();

			if(estado.isActive())
			{

				if(checkPhonePositionIfSelectedAccelerometer())
				{
					showButtons(true);
					playPauseButton.image.sprite   =  pauseSprite;
					isPlay   =   true;
				}
				else
				{
					estado.setActive(false);
					showStartButton(true);
					isPlay                   =   false;
				}


			}
			else
			{
				moveWallToTouch();
			}


		}
		else
		{
			custumButton.image.sprite     =   exitSprite;
			submenu.enabled               =   true;
			trackingSubmenu.text = string.Empty;
			showSubMenu                   =   true;
			onPause();
			showButtons(false);
			moveWallToPlay();
		}

		// Readouts are cleared in both branches so no stale values stay after the toggle.
		accelerationZText.text = string.Empty;
		accelerationXText.text = string.Empty;
	}

	private void onPlay()
	{
		Time.timeScale = 1;
	}

	private void onPause()
	{
		// At 0, FixedUpdate stops running and WaitForSeconds coroutines stall, so popups already
		// showing stay on screen until play resumes.
		Time.timeScale = 0;
	}

	/// <summary>
	/// Passes the current score and the previously saved score to CalculateScore.save, then hands
	/// the same score to ManagerPlayGame for saving and achievements.
	/// </summary>
	public void saveScoreFinal()
	{
		
		var score = estado.puntuacion;

		CalculateScore.save(score, estado.savedScore, estado);

		ManagerPlayGame.saveScore(score);

		ManagerPlayGame.setArchievement(score);
	}

	/// <summary>
	/// Public wrapper so other scripts can start the popup coroutine on this MonoBehaviour.
	/// </summary>
	public void StopScoreUp(string score)
	{
		StartCoroutine(stopScoreUp(score));
	}


	public IEnumerator stopScoreUp(string score)
	{
		scoreUp.GetComponent<TextMesh>().text = score;
		scoreUp.SetActive(true);
		yield return new WaitForSeconds(1.3f);
		scoreUp.SetActive(false);

	}



	/// <summary>
	/// Accelerometer readouts are written only in accelerometer mode and only while time runs,
	/// since FixedUpdate does not run at timeScale 0.
	/// </summary>
	void FixedUpdate()
	{
		if(estado.typeGameAccelerometer)
		{
			writeAcceleration();
		}


	}

	void writeAcceleration()
	{
		// Shows live tilt values only while waiting to start, meaning no active round and a
		// visible Start button; otherwise it clears them.
		if(!estado.isActive() && start.image.enabled)
		{

			float z            =   Input.acceleration.z;
			float x            =   Input.acceleration.x;
			bool  accepted  =   true;

			// Each axis is judged on its own: red when bad, brown when fine. The hint text is
			// cleared only when both axes pass.
			if(CorrectPosition.isBadAccelerationX(x))
			{
				accelerationXText.color =   Color.red;
				accepted                =   false;
			}
			else
			{
				accelerationXText.color =   AjusteEnum.BROWN;
			}

			if( CorrectPosition.isBadAccelerationZ(z))
			{
				accelerationZText.color =   Color.red;
				accepted                =   false;
			}
			else
			{
				accelerationZText.color =   AjusteEnum.BROWN;
			}

			// Rounded to two decimals; for example, 0.4567 is shown as 0.46.
			accelerationXText.text  =   "" + System.Math.Round(x, 2);
			accelerationZText.text  =   "" + System.Math.Round(z, 2);
			if(accepted)
			{
				tracking.text    =   string.Empty;
			}
		}
		else
		{
			accelerationXText.text = string.Empty;
			accelerationZText.text = string.Empty;
		}
	}

	void Update()
	{

		// The back-key check runs only on Android.
		if(Application.platform == RuntimePlatform.Android)
		{
			// On Android the back key arrives as Escape; it saves like the menu button.
			if(Input.GetKeyDown(KeyCode.Escape))
			{

				saveScoreFinal();

				SceneManager.LoadScene("menu");

			}

		}

	}

	public void showStartButton(bool show)
	{
		start.image.enabled   =   show;
	}


	/// <summary>
	/// Toggles the round's active state without changing Time.timeScale or button visibility,
	/// unlike the play/pause button listener.
	/// </summary>
	public void playPauseActionWithoutTime()
	{

		if(isPlay)
		{
			accionToBePause();
		}
		else
		{
			accionesToBePlay();
		}
	}

	public void accionesToBePlay()
	{

		if(checkPhonePositionIfSelectedAccelerometer())
		{
			estado.setActive(true);
			isPlay   =   true;
			playPauseButton.image.sprite =   pauseSprite;
			moveWallToPlay();
		}

	}

	/// <summary>
	/// Touch mode needs no tilt check and always passes.
	/// </summary>
	private bool checkPhonePositionIfSelectedAccelerometer()
	{
		if(estado.typeGameAccelerometer)
		{
			return checkPositionCellPhone();
		}
		else
		{
			return true;
		}
	}

	/// <summary>
	/// On success, stores the current x and z in estado and clears hints. On failure, it shows only
	/// one animation: Z if the Z axis is bad, otherwise X. It starts a one-second timer to hide it
	/// and writes a localized hint.
	/// </summary>
	private bool checkPositionCellPhone()
	{
		float z        =   Input.acceleration.z;
		float x        =   Input.acceleration.x;
		bool isGood =   !CorrectPosition.isBadPhonePosition(x, z);

		if(isGood)
		{
			estado.AccelerationZ =   z;
			estado.AccelerationX =   x;
			showAnimationX(false);
			showAnimationZ(false);
			tracking.text        =   string.Empty;
		}
		else
		{

			if(CorrectPosition.isBadAccelerationZ(z))
			{
				showAnimationZ(true);
			}
			else
			{
				showAnimationX(true);
			}

			StartCoroutine(timeToDisableAnimation());

			// English only when the saved language equals INGLES; PlayerPrefs.GetString returns an
			// empty string when nothing is saved, so an unset preference gets Spanish.
			if(idioma.Equals(AjusteEnum.INGLES))
			{
				tracking.text   =   AjusteEnum.INVALID_POSICION.ingles;
			}
			else
			{
				tracking.text   =   AjusteEnum.INVALID_POSICION.espanol;
			}
		}

		return isGood;


	}

	/// <summary>
	/// Ends the round and resets the button sprite, but leaves Time.timeScale and control
	/// visibility unchanged.
	/// </summary>
	private void accionToBePause()
	{
		estado.setActive(false);
		accelerationXText.text = string.Empty;
		accelerationZText.text = string.Empty;
		isPlay    =   false;
		playPauseButton.image.sprite     =   play;
	}

	public IEnumerator timeToDisableAnimation()
	{

		yield return new WaitForSeconds(1f);
		showAnimationX(false);
		showAnimationZ(false);
	}



	/// <summary>
	/// The popup starts only when CalculateScore.isNewRecord reports that the score beats
	/// estado.savedScore.
	/// </summary>
	public void NewRanking(int score)
	{
		if(CalculateScore.isNewRecord(estado.savedScore, score))
		{
			StartCoroutine(stopNewRanking());
		}
	}

	public IEnumerator stopNewRanking()
	{

		hightScore.SetActive(true);
		// Language here comes from estado.spanish, not from the idioma preference used in
		// checkPositionCellPhone.
		if(estado.spanish)
		{
			newRecordText.text = AjusteEnum.NEW_RECORD.espanol;
		}
		else
		{
			newRecordText.text = AjusteEnum.NEW_RECORD.ingles;
		}
		yield return new WaitForSeconds(2.4f);
		hightScore.SetActive(false);
		newRecordText.text = string.Empty;

	}

	void showAnimationX(bool show)
	{
		phoneX.SetActive(show);
	}

	void showAnimationZ(bool show)
	{
		phoneZ.SetActive(show);
	}

	public void moveWallToTouch()
	{
		paredEnfrente.transform.position = posicionToSelectFichas;
	}

	public void moveWallToPlay()
	{
		paredEnfrente.transform.position = posicionToPlay;
	}

	/// <summary>
	/// Six controls always follow the flag. The four direction buttons change only in touch mode,
	/// so in accelerometer mode they keep their earlier visibility.
	/// </summary>
	public void showButtons(bool show)
	{
		up.image.enabled                   =   show;
		down.image.enabled                 =   show;
		ok.image.enabled                   =   show;
		leftPression.image.enabled         =   show;
		rigthPression.image.enabled        =   show;
		playPauseButton.image.enabled      =   show;

		if(!estado.typeGameAccelerometer)
		{
			enfrentePression.image.enabled     =   show;
			atrasPression.image.enabled        =   show;
			derechaPression.image.enabled      =   show;
			izquierdaPression.image.enabled    =   show;
		}



	}

	public void showCustumButton(bool show)
	{
		custumButton.image.enabled   =   show;
	}



}
