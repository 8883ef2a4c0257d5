// Stand-in for the Unity engine (stubs/UnityEngine): objects and their components. The scene files
// are not shipped, so Find and GetComponent make what a scene would have held when it is missing.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public static void DontDestroyOnLoad (Object target) {
			if (Engine.level.Remove ((GameObject)target)) {
				Engine.kept.Add ((GameObject)target);
			}
		}

		// A GameObject goes from the level with its components.
		public static void Destroy (Object target) {
			GameObject obj = target as GameObject;
			if (obj != null) {
				// The object goes at once here, while Unity waits until the end of the current
				// frame.
				Engine.level.Remove (obj);
				Engine.kept.Remove (obj);
				obj.components.Clear ();
				return;
			}
			((Component)target).gameObject.components.Remove ((Component)target);
		}

		public static T[] FindObjectsOfType<T> () where T : Object {
			return Engine.level.Concat (Engine.kept).SelectMany (obj => obj.components).OfType<T> ().ToArray ();
		}
	}

	public sealed class GameObject : Object {
		public string name;
		public Transform transform;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.level.Add (this);
		}

		public static GameObject Find (string name) {
			// A missing name makes a new empty object here, unlike Unity, whose Find returns null.
			return Engine.level.Concat (Engine.kept).FirstOrDefault (obj => obj.name == name) ?? new GameObject (name);
		}

		public Renderer renderer {
			get { return GetComponent<Renderer> (); }
		}

		public AudioSource audio {
			get { return GetComponent<AudioSource> (); }
		}

		public ParticleSystem particleSystem {
			get { return GetComponent<ParticleSystem> (); }
		}

		public T GetComponent<T> () where T : Component, new() {
			T component;
			// A missing component is added here, unlike Unity, which returns null.
			return TryGetComponent (out component) ? component : AddComponent<T> ();
		}

		public bool TryGetComponent<T> (out T component) where T : Component {
			component = components.OfType<T> ().FirstOrDefault ();
			return component != null;
		}

		public T[] GetComponents<T> () where T : Component {
			return components.OfType<T> ().ToArray ();
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public void SendMessage (string methodName, object value = null) {
			foreach (Component component in components.ToArray ()) {
				MethodInfo method = component.GetType ().GetMethod (methodName, Engine.AnyMethod);
				if (method != null) {
					// A name that no component has is ignored here, where Unity by default logs an
					// error.
					method.Invoke (component, method.GetParameters ().Length == 1 ? new object[] { value } : null);
				}
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void StartCoroutine (string methodName) {
			MethodInfo method = GetType ().GetMethod (methodName, Engine.AnyMethod);
			Engine.StartRoutine (this, (IEnumerator)method.Invoke (this, null));
		}
	}

	public class Transform : Component {
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Vector3 localEulerAngles;
	}

	public class Renderer : Component {
		public int sortingOrder;
	}

	public class AudioSource : Behaviour {
		public bool isPlaying;

		public void Play () {
			isPlaying = true;
		}

		public void Stop () {
			isPlaying = false;
		}
	}

	public class ParticleSystem : Component {
		public bool isPlaying;

		public void Play () {
			isPlaying = true;
		}

		public void Stop () {
			isPlaying = false;
		}
	}
}
