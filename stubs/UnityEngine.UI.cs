// Stand-in for the Unity engine's UI, scene loading, social platform and event system, with the
// members that the game's scripts and player/ call.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI {

	public class Button : Behaviour {
		public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();

		public Image image {
			get { return GetComponent<Image>(); }
		}

		public class ButtonClickedEvent {
			private List<Action> listeners = new List<Action>();

			public void AddListener(Action call) {
				listeners.Add(call);
			}

			public void Invoke() {
				foreach (Action call in listeners.ToArray()) {
					call();
				}
			}
		}
	}

	public class Text : Behaviour {
		public string text { get; set; } = "";
		public int fontSize { get; set; }
		public Color color { get; set; } = Color.white;
	}

	public class Image : Behaviour {
		public Color color { get; set; } = Color.white;
		public Sprite sprite { get; set; }
	}
}

namespace UnityEngine.SceneManagement {

	public enum LoadSceneMode { Single }

	public static class SceneManager {
		/// <summary>
		/// The scene builders, by name; player/ registers them, since engine scenes are not written.
		/// </summary>
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();

		/// <summary>
		/// Loads at the end of the frame.
		/// </summary>
		public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single) {
			if (!scenes.ContainsKey(sceneName)) {
				throw new ArgumentException("Scene '" + sceneName + "' is not in the build");
			}
			Engine.pending = sceneName;
		}
	}
}

namespace UnityEngine.SocialPlatforms {

	public interface ILocalUser {
		bool authenticated { get; }

		void Authenticate(Action<bool> callback);
	}

	public interface ISocialPlatform {
		ILocalUser localUser { get; }

		void ReportScore(long score, string board, Action<bool> callback);

		void ReportProgress(string achievementID, double progress, Action<bool> callback);
	}
}

namespace UnityEngine.EventSystems {

	/// <summary>
	/// Pointer down and up on a movement button.
	/// </summary>
	public class EventTrigger : Behaviour {
		public Action pointerDown, pointerUp;
	}
}
