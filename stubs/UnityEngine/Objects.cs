// Stand-in for the Unity engine's scene objects and components: not Unity. It keeps only what the
// game's scripts use; where the engine would draw or play something, it writes a line instead.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public string name;

		public static implicit operator bool(Object obj) {
			return obj != null;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.transform.position = position;
			copy.transform.eulerAngles = rotation.eulerAngles;
			return copy;
		}

		public static Object[] FindObjectsOfType(Type type) {
			return Engine.objects.FindAll(type.IsInstanceOfType).ToArray();
		}
	}

	public class GameObject : Object {
		private List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			AddComponent(typeof(Transform));
			Engine.objects.Add(this);
		}

		/// <summary>
		/// Scenes are not written: a name not yet in the scene gets an object there, with a blank
		/// 64x64 texture, an empty text, a renderer and an animation.
		/// </summary>
		public static GameObject Find(string name) {
			GameObject found = Engine.objects.Find(obj => obj.name == name);
			if (found == null) {
				found = new GameObject(name);
				found.AddComponent(typeof(GUIText));
				found.AddComponent(typeof(GUITexture));
				found.AddComponent(typeof(Renderer));
				found.AddComponent(typeof(Animation));
			}
			return found;
		}

		public Transform transform { get { return (Transform)GetComponent(typeof(Transform)); } }
		public GUIText guiText { get { return (GUIText)GetComponent(typeof(GUIText)); } }
		public GUITexture guiTexture { get { return (GUITexture)GetComponent(typeof(GUITexture)); } }
		public Renderer renderer { get { return (Renderer)GetComponent(typeof(Renderer)); } }
		public Animation animation { get { return (Animation)GetComponent(typeof(Animation)); } }

		public Component GetComponent(Type type) {
			return components.Find(type.IsInstanceOfType);
		}

		public Component AddComponent(Type type) {
			Component component = (Component)Activator.CreateInstance(type);
			component.name = name;
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour) {
				Engine.behaviours.Add((MonoBehaviour)component);
			}
			return component;
		}

		public void SendMessage(string methodName, SendMessageOptions options) {
			foreach (Component component in components) {
				Engine.Call(component, methodName);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return (Rigidbody)gameObject.GetComponent(typeof(Rigidbody)); } }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		/// <summary>Runs the named method up to its first yield, and on after Update each frame.</summary>
		public void StartCoroutine(string methodName) {
			IEnumerator routine = (IEnumerator)Engine.Call(this, methodName);
			if (routine.MoveNext()) {
				Engine.coroutines.Add(routine);
			}
		}
	}

	/// <summary>Angles read back in [0, 360), as the engine's do.</summary>
	public class Transform : Component {
		public Vector3 position;
		private Vector3 angles;

		public Vector3 eulerAngles {
			get { return angles; }
			set { angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
		}
		public Vector3 localEulerAngles {
			get { return eulerAngles; }
			set { eulerAngles = value; }
		}

		public void Rotate(float x, float y, float z) {
			eulerAngles = new Vector3(angles.x + x, angles.y + y, angles.z + z);
		}

		private static float Wrap(float angle) {
			angle %= 360;
			return angle < 0 ? angle + 360 : angle;
		}
	}

	public class GUIText : Behaviour {
		public string text = "";
		public int fontSize;
		internal string shown;
	}

	public class GUITexture : Behaviour {
		public Rect pixelInset = new Rect(0, 0, 64, 64);
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class Rigidbody : Component {
		public bool freezeRotation;
	}

	/// <summary>There are no clips or sounds: whatever is played says so and plays for one second.</summary>
	public class Player : Behaviour {
		private float until = -1;
		public bool isPlaying { get { return Time.time < until; } }

		protected void Started(string line) {
			Console.WriteLine(line);
			until = Time.time + 1;
		}
	}

	public class Animation : Player {
		public void Play(string animation) {
			Started("animation " + name + " " + animation);
		}
	}

	public class AudioSource : Player {
		public void Play() {
			Started("sound " + name);
		}
	}

	public class AsyncOperation {
		public float progress;
		public bool isDone;
	}
}
