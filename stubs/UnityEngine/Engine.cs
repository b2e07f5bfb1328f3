// Stand-in for the Unity engine's player loop and its static services: not Unity. The host that
// plays the engine's part builds the scenes (sceneBuilder) and hands in each frame's input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		/// <summary>Fills the current scene with the objects and scripts of the named scene.</summary>
		public static Action<string> sceneBuilder;
		public static bool quit;
		internal static int frame;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static List<IEnumerator> coroutines = new List<IEnumerator>();
		internal static string pending;
		internal static AsyncOperation loading;

		/// <summary>A new run: time from 0, PlayerPrefs read again, and the first scene.</summary>
		public static void Launch(string scene) {
			frame = 0;
			quit = false;
			PlayerPrefs.Load();
			Random.Load();
			Load(scene);
		}

		/// <summary>One frame: Start, Update, coroutines, OnGUI, the texts shown, then a scene load.</summary>
		public static void Frame(KeyCode key = KeyCode.None, float mouseY = 0, Vector3? click = null) {
			Input.key = key;
			Input.mouseY = mouseY;
			Input.click = click;
			foreach (MonoBehaviour behaviour in behaviours.ToArray()) {
				if (!behaviour.started) {
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			}
			foreach (MonoBehaviour behaviour in behaviours.ToArray()) {
				Call(behaviour, "Update");
			}
			foreach (IEnumerator routine in coroutines.ToArray()) {
				if (!routine.MoveNext()) {
					coroutines.Remove(routine);
				}
			}
			foreach (MonoBehaviour behaviour in behaviours.ToArray()) {
				Call(behaviour, "OnGUI");
			}
			foreach (GameObject obj in objects) {
				GUIText text = obj.guiText;
				string shown = text != null && text.enabled ? text.text : null;
				if (text != null && text.shown != shown) {
					text.shown = shown;
					if (!string.IsNullOrEmpty(shown)) {
						Console.WriteLine(obj.name + ": " + shown);
					}
				}
			}
			frame++;
			if (pending != null) {
				Load(pending);
			}
		}

		/// <summary>Calls the component's method of that name, where it has one, and hands back its result.</summary>
		internal static object Call(Component component, string methodName) {
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			return method == null ? null : method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		private static void Load(string scene) {
			objects.Clear();
			behaviours.Clear();
			coroutines.Clear();
			pending = null;
			Console.WriteLine("scene " + scene);
			sceneBuilder(scene);
			if (loading != null) {
				loading.progress = 1;
				loading.isDone = true;
				loading = null;
			}
		}
	}

	public static class Application {
		public static void LoadLevel(string name) {
			Engine.pending = name;
		}

		public static AsyncOperation LoadLevelAsync(string name) {
			LoadLevel(name);
			return Engine.loading = new AsyncOperation();
		}

		public static void Quit() {
			Console.WriteLine("quit");
			Engine.quit = true;
		}
	}

	public static class Time {
		/// <summary>Seconds since launch, at 60 frames a second.</summary>
		public static float time { get { return Engine.frame / 60f; } }
	}

	public static class Screen {
		public static int width = 800;
		public static int height = 480;
	}

	public static class Input {
		internal static KeyCode key;
		internal static float mouseY;
		internal static Vector3? click;

		public static Touch[] touches = new Touch[0];

		public static bool GetKeyDown(KeyCode key) {
			return key == Input.key;
		}

		public static float GetAxis(string axisName) {
			return axisName == "Mouse Y" ? mouseY : 0;
		}

		public static bool GetMouseButton(int button) {
			return button == 0 && click != null;
		}
	}

	public static class GUI {
		public static Color color;

		/// <summary>True when this frame's click falls inside the rect, in pixels from the top left.</summary>
		public static bool Button(Rect position, string text) {
			return Input.click != null && position.Contains(Input.click.Value);
		}

		public static float HorizontalScrollbar(Rect position, float value, float size, float leftValue, float rightValue) {
			return value;
		}
	}
}
