// A plain stand-in for the Unity engine: the scene list that the host hands in, and the frame loop that it drives.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		// The host's scene builders, in build order, standing in for the scene files.
		public static Action[] buildList;
		public static int activeScene;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static int pending = -1;
		static int fixedSteps;

		public static void Load(int index) {
			objects.Clear();
			pending = -1;
			activeScene = index;
			buildList[index]();
		}

		public static void Play(float seconds) {
			for (int i = (int)Math.Round(seconds / Time.deltaTime); i > 0; i--) {
				Frame();
			}
		}

		// Start, then FixedUpdate for each 0.02 s of game time passed, then Update, then the coroutines, then a pending load.
		static void Frame() {
			Time.frameCount++;
			Send("Start", true);
			while ((fixedSteps + 1) * 0.02f <= Time.time) {
				fixedSteps++;
				Send("FixedUpdate", false);
			}
			Send("Update", false);
			foreach (MonoBehaviour behaviour in Behaviours().OfType<MonoBehaviour>()) {
				behaviour.Resume();
			}
			if (pending >= 0) {
				Load(pending);
			}
		}

		static List<Behaviour> Behaviours() {
			return objects.SelectMany(o => o.components).OfType<Behaviour>().ToList();
		}

		static void Send(string message, bool start) {
			foreach (Behaviour behaviour in Behaviours()) {
				if (behaviour.enabled && behaviour.gameObject.activeInHierarchy && behaviour.started != start) {
					behaviour.started = true;
					Call(behaviour, message);
				}
			}
		}

		// Finds a message by name, public or not, as the engine does, and logs what it throws.
		internal static void Call(object target, string message, params object[] args) {
			MethodInfo method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) {
				return;
			}
			try {
				method.Invoke(target, method.GetParameters().Length == 0 ? null : args);
			} catch (TargetInvocationException e) {
				Debug.Log(e.InnerException);
			}
		}
	}
}
