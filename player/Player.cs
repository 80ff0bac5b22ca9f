/*
 * Reads commands from standard input, one a line, and drives the game through them. Main hands
 * each line to run, which finds the named object, acts on it or sets the input state, then calls
 * settle. settle runs at least one frame, and goes on while a frame loads a scene, so that the new
 * scene has started. step runs one engine frame and prints the scene name whenever the load count
 * has moved since it was last printed. A failing command prints its error, and quit, end of input
 * or Application.Quit end the loop.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the Unity player's part: starts the game at its menu, runs the frames and takes typed
/// touches, one command a line, each followed by a frame (and by the frames that start a scene
/// that it loads).
/// </summary>
public class Player {
	public bool running = true;
	private int shownLoads;

	public static void Main() {
		Player player = new Player();
		string line;
		while (player.running && (line = Console.ReadLine()) != null) {
			// Echoes the command when input comes from a file or pipe, so the output reads as a
			// transcript with each command above its results.
			if (Console.IsInputRedirected) {
				Console.WriteLine("> " + line);
			}
			try {
				player.run(line);
			} catch (Exception e) {
				Console.WriteLine("error: " + e.Message);
			}
		}
	}

	public Player() {
		Engine.reset();
		Scenes.register();
		Screen.width = 522;
		Input.acceleration = new Vector3(0, -1, 0);
		// Lets Application.Quit from a script end both the read loop in Main and the frame loop in
		// settle.
		Application.quitting += () => running = false;
		SceneManager.LoadScene("menu");
		settle();
	}

	public void run(string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// look takes everything after its word as the name, so a name with spaces such as Main
		// Camera works. The other targeted commands take the second word, and click, press and
		// release prefer an object that carries the component they use.
		GameObject target = words.FirstOrDefault() == "look" ? find(line.Trim().Substring(5).Trim())
			: "click press release tap collide enter stay exit".Split(' ').Contains(words.FirstOrDefault()) ? find(words[1], words[0]) : null;
		switch (words.FirstOrDefault()) {
			case null:
				return;
			case "click":
				if (onScreen(target)) {
					target.GetComponent<Button>().onClick.Invoke();
				}
				break;
			case "press":
			case "release":
				if (onScreen(target)) {
					EventTrigger trigger = target.GetComponent<EventTrigger>();
					(words[0] == "press" ? trigger.pointerDown : trigger.pointerUp)();
				}
				break;
			case "tap":
				// The mouse is put at the target's world position; since Camera.ScreenPointToRay
				// keeps that point's x and y, a ray from the camera meets the target's box.
				Input.mousePosition = target.transform.position;
				Input.mouseButtonDown = true;
				break;
			case "touches":
				Input.touches = new Touch[int.Parse(words[1])];
				break;
			case "pinch":
				float apart = number(words[1]);
				// The first touch rests at the origin and the second moves by apart along x. With
				// apart 10 it ends at x 120, having come from 110, so the two spread; with apart
				// -10 it ends at 100, having come from 110, so they close.
				Input.touches = new[] { new Touch(), new Touch { position = new Vector2(100 + Math.Abs(apart) + apart, 0), deltaPosition = new Vector2(apart, 0) } };
				break;
			case "tilt":
				Input.acceleration = new Vector3(number(words[1]), number(words[2]), number(words[3]));
				break;
			case "back":
				Input.keysDown.Add(KeyCode.Escape);
				break;
			case "collide":
				contact(target, find(words[2]), "OnCollisionEnter");
				break;
			case "enter":
			case "stay":
			case "exit":
				contact(target, find(words[2]), "OnTrigger" + char.ToUpper(words[0][0]) + words[0].Substring(1));
				break;
			case "frames":
				// Runs the frames through step alone and returns, so no settling frame is added
				// after them.
				for (int i = 0; i < int.Parse(words[1]); i++) {
					step();
				}
				return;
			case "show":
				show();
				break;
			case "look":
				Transform t = target.transform;
				Console.WriteLine(target.name + ": position " + t.position + ", rotation " + t.rotation.eulerAngles + ", scale " + t.localScale
					+ ", material " + target.GetComponent<MeshRenderer>()?.material?.name + (target.activeInHierarchy ? ", active" : ", inactive") + looks(target));
				break;
			case "quit":
				running = false;
				return;
			default:
				Console.WriteLine("unknown command: " + words[0]);
				return;
		}
		// Commands that break out of the switch get their frame here, so the scripts see what the
		// command set.
		settle();
	}

	/// <summary>
	/// One frame, then more while a frame loads a scene, so that the new scene has started.
	/// </summary>
	private void settle() {
		int loads;
		do {
			// A frame that loads a scene raises Engine.loads, so another frame runs until one
			// passes without a load.
			loads = Engine.loads;
			step();
		} while (loads != Engine.loads && running);
	}

	private void step() {
		Engine.frame();
		// shownLoads holds the load count last reported, so each new scene name is printed once.
		if (shownLoads != Engine.loads) {
			shownLoads = Engine.loads;
			Console.WriteLine("scene " + Engine.scene);
		}
	}

	private static float number(string word) {
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// The object of that name, an active one first; for click the one with a Button, for press and
	/// release the one with an EventTrigger.
	/// </summary>
	private static GameObject find(string name, string command = null) {
		// OrderBy on !activeInHierarchy puts active objects first, since false sorts before true,
		// and as it is stable it keeps Engine.objects order among equals.
		GameObject found = Engine.objects.Where(o => o.name == name && (command == "click" ? o.GetComponent<Button>() != null
			: command == "press" || command == "release" ? o.GetComponent<EventTrigger>() != null : true)).OrderBy(o => !o.activeInHierarchy).FirstOrDefault();
		if (found == null) {
			throw new ArgumentException("no object " + name);
		}
		return found;
	}

	/// <summary>
	/// What a Text, an Image and a Camera on the object show: colours, font size, sprite and zoom.
	/// </summary>
	private static string looks(GameObject target) {
		Text text = target.GetComponent<Text>();
		Image image = target.GetComponent<Image>();
		Camera camera = target.GetComponent<Camera>();
		return (text == null ? "" : ", colour " + colour(text.color) + ", font size " + text.fontSize)
			+ (image == null ? "" : ", colour " + colour(image.color) + ", sprite " + image.sprite?.name)
			+ (camera == null ? "" : ", field of view " + camera.fieldOfView.ToString(CultureInfo.InvariantCulture)
				+ ", orthographic size " + camera.orthographicSize.ToString(CultureInfo.InvariantCulture));
	}

	private static string colour(Color c) {
		return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2}, {3:F2})", c.r, c.g, c.b, c.a);
	}

	private static bool visible(GameObject gameObject) {
		for (Transform t = gameObject.transform; t != null; t = t.parent) {
			if (t.GetComponent<Canvas>()?.enabled == false) {
				return false;
			}
		}
		return gameObject.activeInHierarchy;
	}

	private static bool onScreen(GameObject button) {
		// The reasons are checked in this order and only the first is printed; a command on an
		// object that is not on screen does nothing but still gets its frame.
		string why = !button.activeInHierarchy ? "inactive" : !visible(button) ? "on a hidden canvas" : !button.GetComponent<Image>().enabled ? "hidden" : null;
		if (why != null) {
			Console.WriteLine(button.name + " is not on screen: " + why);
		}
		return why == null;
	}

	private static void contact(GameObject a, GameObject b, string message) {
		if (!a.activeInHierarchy || !b.activeInHierarchy) {
			Console.WriteLine("no contact: " + (a.activeInHierarchy ? b : a).name + " is inactive");
			return;
		}
		bool trigger = message.StartsWith("OnTrigger");
		// Both sides get the message: trigger messages carry the other object's Collider,
		// collision messages a Collision naming the other object.
		Engine.message(a, message, trigger ? b.GetComponent<Collider>() : new Collision { gameObject = b });
		Engine.message(b, message, trigger ? a.GetComponent<Collider>() : new Collision { gameObject = a });
	}

	private static void show() {
		Console.WriteLine("scene " + Engine.scene);
		foreach (GameObject gameObject in Engine.objects.Where(visible)) {
			Text text = gameObject.GetComponent<Text>();
			// An enabled Text wins, otherwise a TextMesh's text is used; objects with neither, or
			// with empty text, are skipped.
			string shown = text != null && text.enabled ? text.text : gameObject.GetComponent<TextMesh>()?.text;
			if (!string.IsNullOrEmpty(shown)) {
				Console.WriteLine("  " + gameObject.name + ": " + shown);
			}
		}
		Console.WriteLine("  buttons: " + string.Join(", ", Engine.objects.Where(o => o.GetComponent<Button>() != null && visible(o) && o.GetComponent<Image>().enabled).Select(o => o.name)));
	}
}
