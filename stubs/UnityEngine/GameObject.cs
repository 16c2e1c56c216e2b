// A plain stand-in for the Unity engine: objects, components and behaviours with their coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine {
	public class GameObject {
		public string name;
		internal readonly List<Component> components = new List<Component>();
		bool active = true;
		public GameObject(string name) {
			this.name = name;
			AddComponent<Transform>();
			SceneManager.objects.Add(this);
		}
		public Transform transform { get { return GetComponent<Transform>(); } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive(bool value) {
			active = value;
		}
		/// <summary>
		/// Unlike Unity, which sends Awake and OnEnable as a component is added to an active
		/// object, this stub only attaches it.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}
		public void SendMessage(string methodName, object value) {
			foreach (Component component in components.ToList()) {
				SceneManager.Call(component, methodName, value);
			}
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public string name { get { return gameObject.name; } }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component {
		public Quaternion rotation;
		public Transform parent;
	}

	public class Behaviour : Component {
		public bool enabled = true;
		internal bool started;
	}

	public class MonoBehaviour : Behaviour {
		// Each waiting coroutine with the frame it last ran in and the game time it waits for.
		readonly List<Tuple<IEnumerator, int, float>> routines = new List<Tuple<IEnumerator, int, float>>();
		public void StartCoroutine(IEnumerator routine) {
			bool more;
			try {
				more = routine.MoveNext();
			} catch (Exception e) {
				Debug.Log(e);
				return;
			}
			if (more) {
				// Any other yielded value waits one frame here; Unity would run a yielded
				// IEnumerator as a nested coroutine.
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				routines.Add(Tuple.Create(routine, Time.frameCount, Time.time + (wait == null ? 0 : wait.seconds)));
			}
		}
		internal void Resume() {
			foreach (var waiting in routines.ToList()) {
				if (waiting.Item2 < Time.frameCount && waiting.Item3 <= Time.time) {
					routines.Remove(waiting);
					StartCoroutine(waiting.Item1);
				}
			}
		}
	}

	public class WaitForSeconds {
		public readonly float seconds;
		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}
}
