// Stand-in for the Unity engine's value types, attributes, maths and PlayerPrefs: not Unity.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion {
		public Vector3 eulerAngles { get; set; }
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector3 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Touch {
	}

	public enum KeyCode { None, Escape }

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class AddComponentMenu : System.Attribute {
		public AddComponentMenu(string menuName) {
		}
	}

	/// <summary>Seeded the same at every launch, so that a run repeats.</summary>
	public static class Random {
		private static System.Random random;

		internal static void Load() {
			random = new System.Random(1);
		}

		/// <summary>From min, up to but not including max.</summary>
		public static int Range(int min, int max) {
			return random.Next(min, max);
		}
	}

	public static class Mathf {
		public static float Clamp(float value, float min, float max) {
			return value < min ? min : value > max ? max : value;
		}
	}

	/// <summary>Kept as KEY=VALUE words in a file in the working directory; an unset key reads 0.</summary>
	public static class PlayerPrefs {
		public const string file = "PlayerPrefs.txt";
		private static Dictionary<string, int> values;

		internal static void Load() {
			values = new Dictionary<string, int>();
			if (File.Exists(file)) {
				foreach (string word in File.ReadAllText(file).Split((char[])null, System.StringSplitOptions.RemoveEmptyEntries)) {
					string[] pair = word.Split('=');
					values[pair[0]] = int.Parse(pair[1]);
				}
			}
		}

		public static int GetInt(string key) {
			int value;
			values.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value) {
			values[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in values) {
				lines.Add(pair.Key + "=" + pair.Value);
			}
			File.WriteAllLines(file, lines);
		}
	}
}
