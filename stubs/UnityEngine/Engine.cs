// A plain stand-in for the Unity engine: the components, values and services that the game's scripts call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine.SceneManagement;

namespace UnityEngine {
	public static class Time {
		// A fixed frame time, so that runs repeat.
		public static float deltaTime { get { return 1 / 60f; } }
		public static int frameCount;
		public static float time { get { return frameCount * deltaTime; } }
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class Random {
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) {
			return random.Next(min, max);
		}
	}

	public static class Mathf {
		public static float Clamp(float value, float min, float max) {
			return Math.Clamp(value, min, max);
		}
	}

	// Keeps the alpha, the only part that the game changes.
	public struct Color {
		public float a;
		public Color(float r, float g, float b, float a) {
			this.a = a;
		}
	}

	// Keeps the angle about z, the only one that the game turns.
	public struct Quaternion {
		public float z;
		public static Quaternion Euler(float x, float y, float z) {
			return new Quaternion { z = z };
		}
	}

	public struct Vector2 {
		public float x;
	}

	public struct Touch {
		public Vector2 position;
	}

	public static class Input {
		// The touches that the host sets.
		public static Touch[] touches = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) {
			return touches[index];
		}
	}

	public static class Application {
		static string dataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "paddles");
		public static string persistentDataPath {
			get {
				Directory.CreateDirectory(dataPath);
				return dataPath;
			}
			set { dataPath = value; }
		}
		// Loads at the end of the frame.
		public static void LoadLevel(int index) {
			SceneManager.pending = index;
		}
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static void SetInt(string key, int value) {
			ints[key] = value;
		}
		public static int GetInt(string key) {
			int value;
			ints.TryGetValue(key, out value);
			return value;
		}
	}

	public static class JsonUtility {
		static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
		public static string ToJson(object obj) {
			return JsonSerializer.Serialize(obj, obj.GetType(), options);
		}
		public static T FromJson<T>(string json) {
			try {
				return JsonSerializer.Deserialize<T>(json, options);
			} catch (JsonException e) {
				throw new ArgumentException(e.Message, e);
			}
		}
	}

	public class SpriteRenderer : Component {
		public Color color;
	}

	public class Collider : Component {
	}

	public class Collider2D : Component {
	}

	public class CanvasRenderer : Component {
		float alpha = 1;
		public void SetAlpha(float alpha) {
			this.alpha = alpha;
		}
		public float GetAlpha() {
			return alpha;
		}
	}

	public class AudioSource : Behaviour {
		float level = 1;
		public float volume {
			get { return level; }
			set { level = Math.Clamp(value, 0, 1); }
		}
	}

	public class Animator : Behaviour {
		// The state that the host gives, and the time spent in it.
		public string state;
		public float time;
		readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		void Update() {
			time += Time.deltaTime;
		}
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) {
			return new AnimatorStateInfo { name = state };
		}
		public void SetInteger(string name, int value) {
			ints[name] = value;
		}
		public int GetInteger(string name) {
			int value;
			ints.TryGetValue(name, out value);
			return value;
		}
		// Restarts the current state.
		public void Play(int stateNameHash) {
			time = 0;
		}
	}

	public struct AnimatorStateInfo {
		internal string name;
		public bool IsName(string name) {
			return this.name == name;
		}
	}
}
