// Stand-in for the Unity engine: its value types, components, device and services, with the members
// that the game's scripts and player/ call. The device's input is set by player/.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}

		public float magnitude {
			get { return (float)Math.Sqrt(x * x + y * y); }
		}

		public static Vector2 operator -(Vector2 a, Vector2 b) {
			return new Vector2(a.x - b.x, a.y - b.y);
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public static Vector3 forward = new Vector3(0, 0, 1);
		public static Vector3 back = new Vector3(0, 0, -1);
		public static Vector3 left = new Vector3(-1, 0, 0);
		public static Vector3 right = new Vector3(1, 0, 0);

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator *(Vector3 a, float d) {
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public override string ToString() {
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	/// <summary>
	/// A rotation; Euler angles are in degrees, applied z, then x, then y, as in Unity.
	/// </summary>
	public struct Quaternion {
		public float x, y, z, w;
		public static Quaternion identity = new Quaternion(0, 0, 0, 1);

		public Quaternion(float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion Euler(Vector3 euler) {
			double r = Math.PI / 360;
			Quaternion qx = new Quaternion((float)Math.Sin(euler.x * r), 0, 0, (float)Math.Cos(euler.x * r));
			Quaternion qy = new Quaternion(0, (float)Math.Sin(euler.y * r), 0, (float)Math.Cos(euler.y * r));
			Quaternion qz = new Quaternion(0, 0, (float)Math.Sin(euler.z * r), (float)Math.Cos(euler.z * r));
			return qy * qx * qz;
		}

		public Vector3 eulerAngles {
			get {
				double ex = Math.Asin(Math.Clamp(-2 * (y * z - w * x), -1, 1));
				double ey = Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				double ez = Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				return new Vector3(degrees(ex), degrees(ey), degrees(ez));
			}
		}

		private static float degrees(double radians) {
			double d = Math.Round(radians * 180 / Math.PI, 4) % 360;
			return (float)(d < 0 ? d + 360 : d + 0);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) {
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v) {
			Quaternion p = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(p.x, p.y, p.z);
		}
	}

	public struct Color {
		public float r, g, b, a;
		public static Color red = new Color(1, 0, 0, 1);
		public static Color white = new Color(1, 1, 1, 1);

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Mathf {
		public static float Max(float a, float b) {
			return Math.Max(a, b);
		}

		public static float Clamp(float value, float min, float max) {
			return Math.Clamp(value, min, max);
		}
	}

	public static class Random {
		private static System.Random random = new System.Random();

		/// <summary>
		/// min inclusive, max exclusive.
		/// </summary>
		public static int Range(int min, int max) {
			return random.Next(min, max);
		}
	}

	public class Material : Object {
	}

	public class Sprite : Object {
	}

	public class MeshRenderer : Component {
		public Material material { get; set; }
	}

	public class TextMesh : Component {
		public string text { get; set; }
	}

	public class Canvas : Behaviour {
	}

	public class AudioSource : Behaviour {
		/// <summary>
		/// Prints the object's name instead of playing a clip, as Unity's AudioSource.Play does.
		/// </summary>
		public void Play() {
			Console.WriteLine("sound " + gameObject.name);
		}
	}

	public class Rigidbody : Component {
		public float mass { get; set; } = 1;
		public bool useGravity { get; set; } = true;
		public Vector3 velocity { get; set; }
		public Vector3 angularVelocity { get; set; }

		public Vector3 position {
			get { return transform.position; }
			set { transform.position = value; }
		}

		public Quaternion rotation {
			get { return transform.rotation; }
			set { transform.rotation = value; }
		}

		/// <summary>
		/// Sets the position at once, while Unity's MovePosition moves the body during the next
		/// physics step.
		/// </summary>
		public void MovePosition(Vector3 position) {
			this.position = position;
		}

		public void MoveRotation(Quaternion rotation) {
			this.rotation = rotation;
		}
	}

	/// <summary>
	/// A box around its object's position; size 1 unless set.
	/// </summary>
	public class Collider : Component {
		public bool isTrigger { get; set; }
		public Vector3 size { get; set; } = new Vector3(1, 1, 1);
	}

	public class Collision {
		public GameObject gameObject { get; set; }
	}

	/// <summary>
	/// A ray from the camera, along +z.
	/// </summary>
	public struct Ray {
		public Vector3 origin;

		public Ray(Vector3 origin) {
			this.origin = origin;
		}
	}

	public struct RaycastHit {
		public Transform transform { get; set; }
	}

	public static class Physics {
		/// <summary>
		/// Rays come from the camera, which looks along +z: the nearest box that the ray's line
		/// crosses in front of its origin is hit; triggers are not.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) {
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (GameObject gameObject in Engine.objects.Where(o => o.activeInHierarchy)) {
				Collider box = gameObject.GetComponent<Collider>();
				Vector3 p = gameObject.transform.position;
				// Only the origin's x and y are tested and the ray always runs along +z, whereas
				// Unity's Raycast follows the ray's direction and by default also hits triggers.
				if (box == null || box.isTrigger || Math.Abs(ray.origin.x - p.x) > box.size.x / 2 || Math.Abs(ray.origin.y - p.y) > box.size.y / 2) {
					continue;
				}
				float distance = p.z - box.size.z / 2 - ray.origin.z;
				if (p.z + box.size.z / 2 >= ray.origin.z && distance < nearest) {
					nearest = distance;
					hitInfo.transform = gameObject.transform;
				}
			}
			return hitInfo.transform != null;
		}
	}

	public class Camera : Behaviour {
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5;
		public float fieldOfView { get; set; } = 60;

		public static Camera main {
			get {
				return GameObject.FindGameObjectsWithTag("MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
			}
		}

		public Ray ScreenPointToRay(Vector3 position) {
			// Keeps the screen point's x and y as world x and y, with no projection, unlike Unity,
			// which casts the ray through the camera's view.
			return new Ray(new Vector3(position.x, position.y, transform.position.z));
		}
	}

	public struct Touch {
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
	}

	public enum KeyCode { A, D, L, R, Escape }

	/// <summary>
	/// The device's input, set by player/. What lasts one frame is cleared after it.
	/// </summary>
	public static class Input {
		public static Vector3 acceleration { get; set; }
		public static Vector3 mousePosition { get; set; }
		public static bool mouseButtonDown { get; set; }
		public static Touch[] touches { get; set; } = new Touch[0];
		public static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static int touchCount {
			get { return touches.Length; }
		}

		public static Touch GetTouch(int index) {
			return touches[index];
		}

		public static bool GetMouseButtonDown(int button) {
			return button == 0 && mouseButtonDown;
		}

		public static bool GetKeyDown(KeyCode key) {
			return keysDown.Contains(key);
		}

		/// <summary>
		/// Here GetKey gives the same answer as GetKeyDown, true only in the frame the key was
		/// added, while Unity's GetKey stays true as long as the key is held.
		/// </summary>
		public static bool GetKey(KeyCode key) {
			return keysDown.Contains(key);
		}

		internal static void endFrame() {
			mouseButtonDown = false;
			touches = new Touch[0];
			keysDown.Clear();
		}
	}

	public static class Screen {
		public static int width { get; set; }
		public static int sleepTimeout { get; set; }
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public enum RuntimePlatform { Android, OSXEditor }

	public enum SystemLanguage { English, Spanish }

	public static class Application {
		private static string dataPath;
		public static event Action quitting;

		public static RuntimePlatform platform {
			// Always Android, unlike Unity, which reports the platform actually running.
			get { return RuntimePlatform.Android; }
		}

		public static SystemLanguage systemLanguage { get; set; } =
			CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "es" ? SystemLanguage.Spanish : SystemLanguage.English;

		public static string persistentDataPath {
			get {
				dataPath = dataPath ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "tower");
				Directory.CreateDirectory(dataPath);
				return dataPath;
			}
			set { dataPath = value; }
		}

		public static void Quit() {
			quitting?.Invoke();
		}

		public static void OpenURL(string url) {
			// Prints the link instead of opening it, as Unity's OpenURL does.
			Console.WriteLine("open " + url);
		}

		public static float GetStreamProgressForLevel(string levelName) {
			return SceneManager.scenes.ContainsKey(levelName) ? 1 : 0;
		}
	}

	/// <summary>
	/// Kept in one plain file under the persistent data path, a key and its value a line: read at
	/// first use after each start, written at each change.
	/// </summary>
	public static class PlayerPrefs {
		internal static Dictionary<string, string> values;

		private static string file {
			get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); }
		}

		private static Dictionary<string, string> all {
			get {
				return values = values ?? (File.Exists(file) ? File.ReadAllLines(file) : new string[0])
					.Select(line => line.Split('\t')).ToDictionary(pair => pair[0], pair => pair[1]);
			}
		}

		public static string GetString(string key) {
			return all.TryGetValue(key, out string value) ? value : "";
		}

		public static void SetString(string key, string value) {
			all[key] = value;
			File.WriteAllLines(file, all.Select(pair => pair.Key + "\t" + pair.Value));
		}

		public static void DeleteAll() {
			values = new Dictionary<string, string>();
			File.Delete(file);
		}
	}

	public static class Time {
		public static float timeScale { get; set; } = 1;
		public static float deltaTime { get; internal set; }
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// A real HTTP GET, made at once; HttpClient honours HTTP_PROXY. error is null on success.
	/// </summary>
	public class WWW : IDisposable {
		public string error { get; }

		public WWW(string url) {
			try {
				using (HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) }) {
					client.GetAsync(url).GetAwaiter().GetResult().EnsureSuccessStatusCode();
				}
			} catch (Exception e) {
				error = e.Message;
			}
		}

		/// The request is done and its client let go in the constructor; nothing is left to free.
		public void Dispose() {
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.Error.WriteLine(message);
		}
	}

	public static class Social {
		public static ISocialPlatform Active { get; set; }

		public static ILocalUser localUser {
			get { return Active.localUser; }
		}

		public static void ReportScore(long score, string board, Action<bool> callback) {
			Active.ReportScore(score, board, callback);
		}

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) {
			Active.ReportProgress(achievementID, progress, callback);
		}
	}
}
