/*
 * Registers a builder for each scene name in SceneManager.scenes, which builds that scene's
 * objects when the name is loaded. Each builder makes its objects and links its scripts to one
 * another, then calls fillAll. fillAll gives every public field that is still null a child object
 * named after the field, under the script's holder, so a builder's own wiring has to come before
 * it. Small helpers make objects, buttons and parts, place the stacked blocks, walls and camera,
 * and tie direction buttons to the state's properties by name through reflection.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds each scene in code, as the Unity player would load it (../shared/SCENES.md). Every public
/// field that a builder leaves empty gets an object of its own, named after the field, under the
/// object that holds the script.
/// </summary>
public static class Scenes {

	public static void register() {
		SceneManager.scenes["menu"] = menu;
		// Scenes that have only a screen script get a Canvas holding that script, and fillAll
		// makes everything else.
		SceneManager.scenes["loading"] = () => canvas<Loading>();
		SceneManager.scenes["loadingTutorial"] = () => canvas<loadingTutorial>();
		SceneManager.scenes["cubos"] = cubos;
		SceneManager.scenes["tutorial"] = tutorial;
		SceneManager.scenes["ranking"] = () => canvas<mangerRanking>();
		SceneManager.scenes["ajustes"] = () => canvas<managerAjustes>();
		SceneManager.scenes["yo"] = () => canvas<ManagerYo>();
		SceneManager.scenes["credits"] = () => canvas<ManegerCredits>().gameObject.AddComponent<GoToYo>();
		// Runs after the fillAll inside canvas, which has made achievemntsText, so its text can be
		// set.
		SceneManager.scenes["googleGames"] = () => canvas<GoogleGames>().achievemntsText.text = AjusteEnum.LOGROS.ingles;
		SceneManager.scenes["achievements"] = () => canvas<Archievements>();
	}

	static T canvas<T>() where T : MonoBehaviour, new() {
		T script = make("Canvas").AddComponent<T>();
		fillAll();
		return script;
	}

	static void menu() {
		GameObject canvas = make("Canvas");
		ManagerMenu manager = canvas.AddComponent<ManagerMenu>();
		canvas.AddComponent<ConnectWeb>();
		// The type panel starts inactive, with its buttons and texts already placed as its
		// children.
		GameObject panel = make("typeGamePanel", canvas, false);
		manager.typeGamePanel = panel;
		manager.buttons = button("buttons", panel);
		manager.accelerometer = button("accelerometer", panel);
		manager.cancel = button("cancel", panel);
		manager.buttonsText = part<Text>("buttonsText", panel);
		manager.describeTypeGame = part<Text>("describeTypeGame", panel);
		manager.metadatos = make("MetadataMenu");
		manager.metadatos.AddComponent<MetadataMenu>();
		fillAll();
		// sandBoxText and logrosText are set only after fillAll, which is what makes them.
		manager.sandBoxText.text = AjusteEnum.JUGAR.ingles;
		manager.logrosText.text = AjusteEnum.LOGROS.ingles;
	}

	static void cubos() {
		GameObject componente = make("ComponetEstados");
		Estados estado = componente.AddComponent<Estados>();
		BlockMover mover = componente.AddComponent<BlockMover>();
		DetectTouch detectTouch = componente.AddComponent<DetectTouch>();
		// Nine blocks, ficha1 to ficha9, are made. The middle block of each layer (i % 3 == 1) is
		// worth 1.5 and the others 1. The first three names go to primeras3Fichas and the last
		// three to ultimasFichas.
		for (int i = 0; i < 9; i++) {
			GameObject ficha = block("ficha" + (i + 1), i, "fichas", "wood");
			ficha.AddComponent<valorFicha>().valor = i % 3 == 1 ? 1.5f : 1;
			if (i < 3) {
				estado.primeras3Fichas.Add(ficha.name);
			} else if (i >= 6) {
				estado.ultimasFichas.Add(ficha.name);
			}
		}

		GameObject canvas = make("Canvas");
		movimientos controls = canvas.AddComponent<movimientos>();
		ConfiguracionesGenerales configuraciones = canvas.AddComponent<ConfiguracionesGenerales>();
		configuraciones.panel = make("panel", canvas);
		foreach (string name in new[] { "ok", "up", "down", "leftPression", "rigthPression", "enfrentePression", "atrasPression", "derechaPression", "izquierdaPression", "playPauseButton" }) {
			Button pressed = button(name, configuraciones.panel, false);
			// Sets the movimientos field that bears the button's name, so each name in the list
			// must match a public field exactly.
			typeof(movimientos).GetField(name).SetValue(controls, pressed);
			// ok and playPauseButton are not directions and get no pointer wiring.
			if (name != "ok" && name != "playPauseButton") {
				wire(pressed, estado);
			}
		}
		configuraciones.derPressionButton = controls.rigthPression.gameObject;
		configuraciones.leftPressionButton = controls.leftPression.gameObject;
		controls.start = button("start", canvas, false);
		Text score = part<Text>("score", canvas);
		score.text = "0";
		configuraciones.score = mover.score = score;
		configuraciones.altura = part<Text>("altura", canvas);
		configuraciones.rotacion = part<Text>("rotacion", canvas);
		GameObject fondo = make("fondo");
		fondo.AddComponent<MeshRenderer>();
		configuraciones.background = fondo;

		GameObject submenu = make("submenu", canvas);
		// A disabled Canvas hides the whole submenu from the player's visible test until a script
		// enables it.
		controls.submenu = submenu.AddComponent<Canvas>();
		controls.submenu.enabled = false;
		controls.opcionsMenu = make("opcionsMenu", submenu);
		ManagerSubmenu opciones = controls.opcionsMenu.AddComponent<ManagerSubmenu>();
		controls.backgroundMenu = make("backgroundMenu", submenu, false);
		managerBackGround backgrounds = controls.backgroundMenu.AddComponent<managerBackGround>();
		opciones.estados = componente;
		opciones.background = controls.backgroundMenu;
		opciones.trackingSubmenu = controls.trackingSubmenu = part<Text>("trackingSubmenu", controls.opcionsMenu);
		controls.phoneX = make("phoneX", canvas, false);
		controls.phoneZ = make("phoneZ", canvas, false);
		controls.hightScore = make("hightScore", canvas, false);
		controls.scoreUp = make("scoreUp", canvas, false);
		controls.scoreUp.AddComponent<TextMesh>();

		// The floor box is 1 high and centred at y -0.5, so its top lies at y 0, where the lowest
		// blocks rest: they are 0.5 high and centred at 0.25.
		GameObject piso = make("piso");
		piso.transform.position = new Vector3(0, -0.5f, 0);
		ManagerCollisions collisions = piso.AddComponent<ManagerCollisions>();
		piso.AddComponent<MeshRenderer>();
		piso.AddComponent<Collider>().size = new Vector3(20, 1, 20);
		collisions.gameOverText = make("gameOverText", piso, false);
		collisions.gameOverText.AddComponent<Text>();
		collisions.panelGameOver = make("panelGameOver", piso, false);
		collisions.altura = configuraciones.altura;
		collisions.rotacion = configuraciones.rotacion;
		ManagerGameOver gameOver = collisions.panelGameOver.AddComponent<ManagerGameOver>();
		collisions.panelGameOver.AddComponent<ConnectWeb>();
		gameOver.currentScore = score;
		gameOver.application = make("application", collisions.panelGameOver, false);
		gameOver.applicationButton = button("applicationButton", gameOver.application);
		backgrounds.floor = piso;
		backgrounds.background = fondo;

		// The walls must exist before GameObject.Find looks up paredEnfrente.
		walls();
		GameObject techo = make("techo");
		techo.transform.position = new Vector3(0, 6, 0);
		techo.AddComponent<Collider>().size = new Vector3(20, 1, 20);
		controls.paredEnfrente = GameObject.Find("paredEnfrente");
		controls.pivotCamera = camera();

		mover.componenteEstados = componente;
		mover.canvas = canvas;
		mover.piso = piso;
		mover.okButton = controls.ok;
		detectTouch.startButton = controls.start;
		fillAll();
	}

	static void tutorial() {
		GameObject canvas = make("Canvas");
		estadosTutorial estado = canvas.AddComponent<estadosTutorial>();
		ManagerTutorial manager = canvas.AddComponent<ManagerTutorial>();
		DetectTouchTutorial detectTouch = canvas.AddComponent<DetectTouchTutorial>();
		Text tracking = part<Text>("tranking", canvas);
		manager.tranking = detectTouch.tracking = tracking;
		manager.play = button("play", canvas);
		manager.playObject = detectTouch.play = manager.play.gameObject;
		manager.playObject.SetActive(false);
		manager.jugar = make("jugar", canvas, false);
		manager.jugar.AddComponent<Image>();
		manager.jugar.AddComponent<Button>();
		manager.jugarText = part<Text>("jugarText", manager.jugar);
		foreach (string name in new[] { "up", "down", "left", "right", "izquierda", "derecha", "enfrente", "atras" }) {
			Button pressed = button(name, canvas);
			// Direction buttons have their Image shown but their objects inactive, until a script
			// activates them.
			pressed.gameObject.SetActive(false);
			typeof(ManagerTutorial).GetField(name).SetValue(manager, pressed);
			wire(pressed, estado);
		}
		manager.moveIzquierda = manager.izquierda.gameObject;
		manager.moveDerecha = manager.derecha.gameObject;
		manager.moveEnfrente = manager.enfrente.gameObject;
		manager.moveAtras = manager.atras.gameObject;
		manager.okButton = button("okButton", canvas, false);
		manager.phoneX = make("phoneX", canvas, false);
		manager.phoneZ = make("phoneZ", canvas, false);

		for (int i = 0; i < 9; i++) {
			// Only the middle layer, ficha4 to ficha6, is tagged fichas and made yellow; the other
			// six are notTouch wood.
			bool yellow = i / 3 == 1;
			block("ficha" + (i + 1), i, yellow ? "fichas" : "notTouch", yellow ? "yellow" : "wood");
		}

		// zoneGreen at y 2.5 sits above the three layers, which reach y 1.5, while outBlock at y
		// 0.75 is at the middle layer's height; both start inactive.
		GameObject zoneGreen = trigger("zoneGreen", new Vector3(0, 2.5f, 0));
		TriggerGreenZone green = zoneGreen.AddComponent<TriggerGreenZone>();
		green.estadoGameObject = canvas;
		green.tracking = tracking;
		green.okButton = manager.okButton;
		green.playOriginalGameButton = manager.jugar;
		zoneGreen.SetActive(false);
		GameObject outBlock = trigger("outBlock", new Vector3(0, 0.75f, 0));
		TriggerOutBlock outside = outBlock.AddComponent<TriggerOutBlock>();
		outside.estadoGameObject = canvas;
		outside.tracking = tracking;
		outside.moveUp = manager.up.gameObject;
		outside.moveDown = manager.down.gameObject;
		outside.moveRight = manager.right.gameObject;
		outside.moveLeft = manager.left.gameObject;
		outside.zoneGreen = zoneGreen;
		detectTouch.outBlock = outBlock;
		outBlock.SetActive(false);

		GameObject piso = make("piso");
		piso.transform.position = new Vector3(0, -0.5f, 0);
		piso.AddComponent<Collider>().size = new Vector3(20, 1, 20);
		CollisionFloorTutorial floor = piso.AddComponent<CollisionFloorTutorial>();
		floor.estadoObject = canvas;
		floor.tracking = tracking;
		floor.up = manager.up;
		floor.down = manager.down;
		floor.left = manager.left;
		floor.right = manager.right;

		walls();
		manager.paredEnfrente = GameObject.Find("paredEnfrente");
		camera();
		fillAll();
	}

	/// <summary>
	/// Three layers of three bars, side by side in x, so that a tap on each one reaches it.
	/// </summary>
	static GameObject block(string name, int index, string tag, string material) {
		GameObject ficha = make(name);
		ficha.tag = tag;
		// x is (index % 3 - 1) * 1.1, so -1.1, 0 or 1.1, and y is 0.25 + index / 3 * 0.5 with
		// integer division, so 0.25, 0.75 or 1.25; index 5 gives (1.1, 0.75, 0). The 1.1 spacing
		// leaves 0.1 between boxes 1 wide, so no two overlap in x.
		ficha.transform.position = new Vector3((index % 3 - 1) * 1.1f, 0.25f + index / 3 * 0.5f, 0);
		ficha.AddComponent<Rigidbody>();
		ficha.AddComponent<MeshRenderer>().material = new Material { name = material };
		ficha.AddComponent<Collider>().size = new Vector3(1, 0.5f, 3);
		return ficha;
	}

	static void walls() {
		// Four trigger walls stand around the blocks: at x -3 and 3, and at z -6 and 3.
		trigger("paredIzq", new Vector3(-3, 1, 0));
		trigger("paredDer", new Vector3(3, 1, 0));
		trigger("paredEnfrente", new Vector3(0, 1, -6));
		trigger("paredAtras", new Vector3(0, 1, 3));
	}

	static GameObject trigger(string name, Vector3 position) {
		GameObject gameObject = make(name);
		gameObject.transform.position = position;
		gameObject.AddComponent<Collider>().isTrigger = true;
		return gameObject;
	}

	static GameObject camera() {
		GameObject pivot = make("pivotCamera");
		GameObject main = make("Main Camera", pivot);
		// Pivot and camera share (0, 1, -10), so the blocks lie ahead of the camera along +z. The
		// MainCamera tag is what lets Camera.main find it, and the pivot is returned for cubos to
		// hand to movimientos.
		pivot.transform.position = main.transform.position = new Vector3(0, 1, -10);
		main.tag = "MainCamera";
		main.AddComponent<Camera>();
		main.AddComponent<PinchZoom>();
		return pivot;
	}

	/// <summary>
	/// Pointer down sets Move…ClickDown and pointer up Move…ClickUp on the scene's state, for the
	/// direction that the button's name gives.
	/// </summary>
	static void wire(Button button, SuperEstados estado) {
		// rigthPression becomes right and then MoveRighClickDown, up gives Top and down gives Low,
		// and any other name is capitalised, so enfrente gives MoveEnfrenteClickDown. The
		// resulting property must exist on SuperEstados, because it is looked up by name at each
		// press.
		string key = button.gameObject.name.Replace("Pression", "").Replace("rigth", "right");
		string direction = key == "up" ? "Top" : key == "down" ? "Low" : key == "right" ? "Righ" : char.ToUpper(key[0]) + key.Substring(1);
		EventTrigger trigger = button.gameObject.AddComponent<EventTrigger>();
		trigger.pointerDown = () => typeof(SuperEstados).GetProperty("Move" + direction + "ClickDown").SetValue(estado, true);
		trigger.pointerUp = () => typeof(SuperEstados).GetProperty("Move" + direction + "ClickUp").SetValue(estado, true);
	}

	static GameObject make(string name, GameObject parent = null, bool active = true) {
		GameObject gameObject = new GameObject(name);
		// A null parent leaves the object at the root.
		gameObject.transform.parent = parent?.transform;
		gameObject.SetActive(active);
		return gameObject;
	}

	static Button button(string name, GameObject parent, bool shown = true) {
		Image image = part<Image>(name, parent);
		// shown only enables or disables the Image; the object stays active, so onScreen reports
		// such a button as hidden.
		image.enabled = shown;
		// Reuses a Button already on the object, so two calls for one name give the same Button.
		return image.GetComponent<Button>() ?? image.gameObject.AddComponent<Button>();
	}

	/// <summary>
	/// The component T on the child of that name, made when missing.
	/// </summary>
	static T part<T>(string name, GameObject parent) where T : Component, new() {
		// An existing child of that name is reused, so a builder call and a fillAll call for one
		// name meet on one object.
		GameObject gameObject = parent.transform.Find(name)?.gameObject ?? make(name, parent);
		return gameObject.GetComponent<T>() ?? gameObject.AddComponent<T>();
	}

	static void fillAll() {
		// Walks a copy of the object list, so objects made while filling don't change the sequence
		// being walked, and the scripts they carry are not filled in this pass.
		foreach (MonoBehaviour script in Engine.objects.ToArray().SelectMany(o => o.GetComponents<MonoBehaviour>())) {
			// Only public instance fields that are null are filled, so fields the builder set are
			// kept; value-type fields are never null and so never filled.
			foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public).Where(f => f.GetValue(script) == null)) {
				GameObject holder = script.gameObject;
				Type type = field.FieldType;
				object value = type == typeof(GameObject) ? part<Transform>(field.Name, holder).gameObject
					: type == typeof(Button) ? button(field.Name, holder)
					: type == typeof(Text) ? part<Text>(field.Name, holder)
					: type == typeof(Image) ? part<Image>(field.Name, holder)
					: type == typeof(Canvas) ? part<Canvas>(field.Name, holder)
					: type == typeof(AudioSource) ? part<AudioSource>(field.Name, holder)
					: type == typeof(Material) ? new Material { name = field.Name }
					: type == typeof(Sprite) ? (object)new Sprite { name = field.Name } : null;
				// Fields of types not listed above stay null.
				if (value != null) {
					field.SetValue(script, value);
				}
			}
		}
	}
}
