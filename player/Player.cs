// The Unity player's part: the build's levels, what each level's scene would hold for the scripts,
// and typed commands in place of the player's touches.
using System;
using UnityEngine;

public static class Player {

	/// <summary>
	/// Begins the game, then reads standard input a line at a time until it ends; the game only
	/// advances inside Begin and Command, so nothing moves between lines.
	/// </summary>
	public static void Main () {
		Begin ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			Command (line);
		}
	}

	// Loads the first level and lets its scripts start.
	public static void Begin () {
		// The order of these calls sets the build indices, from MainMenu at 0 to Scene5 at 5,
		// which Application.LoadLevel and loadedLevel go by.
		Engine.AddLevel ("MainMenu", MainMenuLevel);
		Engine.AddLevel ("Scene1", SceneOneLevel);
		Engine.AddLevel ("Scene2", SceneTwoLevel);
		Engine.AddLevel ("Scene3", SceneThreeLevel);
		Engine.AddLevel ("Scene4", SceneFourLevel);
		Engine.AddLevel ("Scene5", SceneFiveLevel);
		// LoadLevel only marks the level as pending; the first RunFrame loads it at its end and
		// runs its setup, and the second runs each new script's Start and then its Update.
		Application.LoadLevel (0);
		Engine.RunFrame ();
		Engine.RunFrame ();
	}

	// tap NAME, esc, wait SECONDS or show NAME; one frame passes after each.
	public static void Command (string line) {
		// Splits into at most two words, so a name may hold spaces; an empty line gives no words,
		// matches no case and just passes one frame.
		string[] words = line.Split (' ', 2, StringSplitOptions.RemoveEmptyEntries);
		int frames = 1;
		switch (words.Length > 0 ? words[0] : "") {
		case "tap":
			// A name that no object has makes a new empty object through Find, so the tap does
			// nothing rather than failing.
			GameObject.Find (words[1]).SendMessage ("OnMouseDown");
			GameObject.Find (words[1]).SendMessage ("OnMouseUp");
			break;
		case "esc":
			Engine.HoldKey (KeyCode.Escape);
			break;
		case "wait":
			// Seconds become frames at 60 a second, rounded: wait 1.5 runs 90 frames, wait 0.1
			// runs 6, and wait 0 runs none.
			frames = (int)Math.Round (float.Parse (words[1]) * 60);
			break;
		case "show":
			Console.WriteLine (Show (GameObject.Find (words[1])));
			break;
		}
		for (int i = 0; i < frames; i++) {
			Engine.RunFrame ();
		}
	}

	/// <summary>
	/// TryGetComponent is used throughout, since the stub's GetComponent would add any missing
	/// component to the object being shown.
	/// </summary>
	static string Show (GameObject obj) {
		Transform transform = obj.transform;
		string text = obj.name + ": position (" + transform.localPosition.x + ", " + transform.localPosition.y
			+ ") scale (" + transform.localScale.x + ", " + transform.localScale.y + ") rotation " + transform.localEulerAngles.z;
		tk2dSprite sprite;
		if (obj.TryGetComponent (out sprite)) {
			text += ", sprite " + (sprite.CurrentSpriteName ?? "(scene's)") + " alpha " + sprite.color.a;
		}
		AudioSource audio;
		if (obj.TryGetComponent (out audio)) {
			text += ", sound " + OnOff (audio.isPlaying);
		}
		ParticleSystem particles;
		if (obj.TryGetComponent (out particles)) {
			text += ", particles " + OnOff (particles.isPlaying);
		}
		tk2dSpriteAnimator animator;
		if (obj.TryGetComponent (out animator)) {
			text += ", animation " + OnOff (animator.isPlaying);
		}
		tk2dButton button;
		if (obj.TryGetComponent (out button)) {
			text += ", button " + OnOff (button.enabled) + " (" + button.ActionUp + ")";
		}
		return text;
	}

	static string OnOff (bool on) {
		return on ? "on" : "off";
	}

	// The level's script on one object, which its buttons send to.
	static GameObject Script<T> (string name) where T : MonoBehaviour, new() {
		// Find makes the object when the level lacks it, so the script is always added to an
		// object of that name.
		return GameObject.Find (name).AddComponent<T> ().gameObject;
	}

	static void Button (string name, GameObject target, string actionUp, int number) {
		// Takes the object's button, or a new one when it has none; a tap then sends actionUp with
		// number to every component of target.
		tk2dButton button = GameObject.Find (name).GetComponent<tk2dButton> ();
		button.targetObject = target;
		button.ActionUp = actionUp;
		button.number = number;
	}

	static void MainMenuLevel () {
		GameObject menu = Script<MainMenu> ("Main_Menu");
		Button ("Play_Btn", menu, "OnButtonClick", 1);
		Button ("More_Btn", menu, "OnButtonClick", 2);
		// Made with each load, as the scene does; BgSoundScript keeps only the first.
		new GameObject ("Bg_Sound").AddComponent<BgSoundScript> ();
	}

	static void SceneOneLevel () {
		GameObject scene = Script<SceneOne> ("Scene_1");
		for (int i = 1; i <= 4; i++) {
			Button ("Flvr_" + i, scene, "Choose_Flavor_1", i);
		}
	}

	static void SceneTwoLevel () {
		GameObject scene = Script<SceneTwo> ("Scene_2");
		// The shape buttons reuse the Flvr_ names without clashing with Scene1's, since each load
		// clears the level's objects.
		for (int i = 1; i <= 6; i++) {
			Button ("Flvr_" + i, scene, "Choose_Shap_1", i);
		}
	}

	static void SceneThreeLevel () {
		GameObject scene = Script<SceneThree> ("Scene_3");
		Button ("Stove_Btn", scene, "Burner_ButtonC_On", 0);
		Button ("Bottle", scene, "Bottle_Btn", 0);
		Button ("Black_Paper", scene, "Black_Paper_Btn", 0);
		Button ("Red_Chilli", scene, "Red_Chilli_Btn", 0);
		Button ("Flvr", scene, "Flvr_Btn", 0);
		Button ("Next_Btn", scene, "Next_Btn_Fun", 0);
		Path ("Black_Paper_Path");
		Path ("Red_Chilli_Path");
	}

	// Over the pot and back to (0, 0), where the paper and the chilli wait.
	static void Path (string name) {
		iTweenPath path = GameObject.Find (name).AddComponent<iTweenPath> ();
		path.pathName = name;
		// The stub tween puts the object's own position in front of these points, so a move along
		// this path has five points and four legs, each taking a quarter of the time.
		path.points = new Vector3[] { new Vector3 (0, 1.5f, 0), new Vector3 (-0.8f, 1.2f, 0), new Vector3 (0.8f, 1.2f, 0), new Vector3 (0, 0, 0) };
	}

	static void SceneFourLevel () {
		GameObject scene = Script<SceneFour> ("Scene_4");
		for (int i = 1; i <= 4; i++) {
			Button ("Icon_" + i, scene, "Icon_" + i + "_Selected", i);
		}
		Button ("Make2Pasta_Btn", scene, "Next_Btn_Fun", 0);
		Button ("Next_Btn", scene, "Next_Btn_Fun_2", 0);
	}

	static void SceneFiveLevel () {
		GameObject scene = Script<SceneFive> ("Scene_5");
		Button ("Home_Btn", scene, "OnClickButton", 1);
		Button ("RePlay_Btn", scene, "OnClickButton", 2);
		Button ("RateUs_Btn", scene, "OnClickButton", 3);
	}
}
