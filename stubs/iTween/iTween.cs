// Stand-in for iTween: each MoveTo, ScaleTo or RotateTo adds a tween component to the object, which
// moves it a little every frame and sends onComplete at its end.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour {

	public enum EaseType {
		linear,
		easeOutBack,
		easeOutElastic
	}

	public enum LoopType {
		none,
		pingPong
	}

	string kind;
	Hashtable args;
	bool begun;
	float elapsed;
	float duration;
	Vector3 from;
	Vector3 to;
	Vector3[] points;

	// Keys match whatever their case.
	public static Hashtable Hash (params object[] args) {
		Hashtable hash = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < args.Length; i += 2) {
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) {
		Add (target, "move", args);
	}

	public static void ScaleTo (GameObject target, Hashtable args) {
		Add (target, "scale", args);
	}

	public static void RotateTo (GameObject target, Hashtable args) {
		Add (target, "rotate", args);
	}

	// A new tween replaces the running one of its kind, unless both were asked with the same arguments.
	static void Add (GameObject target, string kind, Hashtable args) {
		foreach (iTween running in target.GetComponents<iTween> ()) {
			if (running.kind == kind) {
				if (running.args.Count == args.Count && args.Keys.Cast<object> ().All (key => Equals (running.args[key], args[key]))) {
					return;
				}
				Destroy (running);
			}
		}
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.args = args;
	}

	float Number (string key, float otherwise) {
		return args.ContainsKey (key) ? Convert.ToSingle (args[key]) : otherwise;
	}

	void Update () {
		elapsed += Time.deltaTime;
		float delay = Number ("delay", 0);
		if (elapsed < delay) {
			return;
		}
		if (!begun) {
			Begin ();
		}
		float t = duration > 0 ? (elapsed - delay) / duration : 1;
		if (Equals (args["looptype"], LoopType.pingPong)) {
			// Goes there and back for ever.
			t %= 2;
			Apply (At (Eased (t > 1 ? 2 - t : t)));
			return;
		}
		if (t < 1) {
			Apply (At (Eased (t)));
			return;
		}
		Apply (to);
		Destroy (this);
		if (args.ContainsKey ("onComplete")) {
			GameObject target = args["OnCompleteTarget"] as GameObject ?? gameObject;
			target.SendMessage ((string)args["onComplete"]);
		}
	}

	// Takes the start from where the object is once the delay is over.
	void Begin () {
		begun = true;
		Transform transform = gameObject.transform;
		if (kind == "move") {
			from = transform.localPosition;
			to = new Vector3 (Number ("x", from.x), Number ("y", from.y), from.z);
			if (args.ContainsKey ("path")) {
				points = new Vector3[] { from }.Concat ((Vector3[])args["path"]).ToArray ();
				to = points[points.Length - 1];
			}
		} else if (kind == "scale") {
			from = transform.localScale;
			to = (Vector3)args["scale"];
		} else {
			from = transform.localEulerAngles;
			to = (Vector3)args["rotation"];
		}
		duration = args.ContainsKey ("speed") ? (to - from).magnitude / Number ("speed", 1) : Number ("time", 1);
	}

	Vector3 At (float eased) {
		if (points == null) {
			return from + (to - from) * eased;
		}
		// A path passes through its points in order, each leg taking an equal share of the time.
		float along = eased * (points.Length - 1);
		int leg = Math.Min ((int)along, points.Length - 2);
		return points[leg] + (points[leg + 1] - points[leg]) * (along - leg);
	}

	void Apply (Vector3 value) {
		if (kind == "move") {
			gameObject.transform.localPosition = value;
		} else if (kind == "scale") {
			gameObject.transform.localScale = value;
		} else {
			gameObject.transform.localEulerAngles = value;
		}
	}

	float Eased (float t) {
		switch (args.ContainsKey ("easetype") ? (EaseType)args["easetype"] : EaseType.linear) {
		case EaseType.easeOutBack:
			t -= 1;
			return t * t * (2.70158f * t + 1.70158f) + 1;
		case EaseType.easeOutElastic:
			return MathF.Pow (2, -10 * t) * MathF.Sin ((t - 0.075f) * 2 * MathF.PI / 0.3f) + 1;
		}
		return t;
	}
}

// A named path of points for MoveTo to follow.
public class iTweenPath : MonoBehaviour {
	public string pathName;
	public Vector3[] points;

	// The points of the level's path of that name, or null where there is none.
	public static Vector3[] GetPath (string requestedName) {
		iTweenPath path = FindObjectsOfType<iTweenPath> ().FirstOrDefault (found => found.pathName == requestedName);
		return path == null ? null : path.points;
	}
}
