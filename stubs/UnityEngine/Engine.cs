// Stand-in for the Unity engine (stubs/UnityEngine): a plain frame loop and the engine services the
// game's scripts call. Levels are made by the player's setup, since the scene files are not shipped.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	/// <summary>
	/// Not one of Unity's names: what the player and the tests need to drive the stand-in.
	/// </summary>
	public static class Engine {

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public int resumeFrame;
		}

		internal const BindingFlags AnyMethod = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		internal static List<GameObject> level = new List<GameObject> ();
		internal static List<GameObject> kept = new List<GameObject> ();
		internal static Dictionary<string, int> prefs = new Dictionary<string, int> ();
		internal static int loadedLevel = -1;
		internal static int pendingLevel = -1;
		internal static KeyCode? heldKey;

		static List<string> levelNames = new List<string> ();
		static List<Action> levelSetups = new List<Action> ();
		static List<Routine> routines = new List<Routine> ();
		static int frame;

		/// <summary>
		/// Forgets every level, object, coroutine and saved value.
		/// </summary>
		public static void Reset () {
			level.Clear ();
			kept.Clear ();
			prefs.Clear ();
			levelNames.Clear ();
			levelSetups.Clear ();
			routines.Clear ();
			loadedLevel = -1;
			pendingLevel = -1;
			heldKey = null;
			frame = 0;
		}

		/// <summary>
		/// Adds a level to the build; its setup makes what the level's scene would hold.
		/// </summary>
		public static void AddLevel (string name, Action setup) {
			levelNames.Add (name);
			levelSetups.Add (setup);
		}

		internal static int LevelIndex (string name) {
			return levelNames.IndexOf (name);
		}

		/// <summary>
		/// Holds the key down for the next frame.
		/// </summary>
		public static void HoldKey (KeyCode key) {
			heldKey = key;
		}

		public static void RunFrame () {
			frame++;
			MonoBehaviour[] scripts = level.Concat (kept).SelectMany (obj => obj.components).OfType<MonoBehaviour> ().ToArray ();
			foreach (MonoBehaviour script in scripts) {
				// Skips a script disabled or destroyed earlier in this frame.
				if (!script.enabled || !script.gameObject.components.Contains (script)) {
					continue;
				}
				if (!script.started) {
					script.started = true;
					Call (script, "Start");
				}
				Call (script, "Update");
			}
			foreach (Routine routine in routines.ToArray ()) {
				if (routines.Contains (routine) && routine.resumeFrame <= frame) {
					Step (routine);
				}
			}
			heldKey = null;
			if (pendingLevel >= 0) {
				Load ();
			}
		}

		static void Call (MonoBehaviour script, string methodName) {
			MethodInfo method = script.GetType ().GetMethod (methodName, AnyMethod);
			if (method != null) {
				method.Invoke (script, null);
			}
		}

		internal static void StartRoutine (MonoBehaviour owner, IEnumerator steps) {
			Routine routine = new Routine { owner = owner, steps = steps };
			routines.Add (routine);
			Step (routine);
		}

		static void Step (Routine routine) {
			if (!routine.steps.MoveNext ()) {
				routines.Remove (routine);
				return;
			}
			WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
			int frames = wait == null ? 1 : (int)Math.Ceiling (wait.seconds * 60 - 0.001);
			routine.resumeFrame = frame + Math.Max (frames, 1);
		}

		static void Load () {
			loadedLevel = pendingLevel;
			pendingLevel = -1;
			level.Clear ();
			routines.RemoveAll (routine => !kept.Contains (routine.owner.gameObject));
			Console.WriteLine ("[level] " + levelNames[loadedLevel]);
			levelSetups[loadedLevel] ();
		}
	}

	public enum KeyCode {
		Escape
	}

	public static class Input {
		public static bool GetKey (KeyCode key) {
			return Engine.heldKey == key;
		}

		// A key is held for one frame only, so it goes down on that frame.
		public static bool GetKeyDown (KeyCode key) {
			return GetKey (key);
		}
	}

	public static class Time {
		public static float deltaTime {
			get { return 1f / 60; }
		}
	}

	public sealed class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public static class Application {
		public static int loadedLevel {
			get { return Engine.loadedLevel; }
		}

		// Takes effect at the end of the frame.
		public static void LoadLevel (int index) {
			Engine.pendingLevel = index;
		}

		public static void LoadLevel (string name) {
			LoadLevel (Engine.LevelIndex (name));
		}

		// The device's browser stands here.
		public static void OpenURL (string url) {
			Console.WriteLine ("[url] " + url);
		}
	}

	public static class PlayerPrefs {
		public static int GetInt (string key) {
			int value;
			return Engine.prefs.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			Engine.prefs[key] = value;
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}
}
