// Stand-in for 2D Toolkit (tk2d): sprites from a collection of blank placeholders, buttons that send
// their message when tapped, and animators that only know whether they play.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteCollectionData {
	internal List<string> spriteNames = new List<string> ();

	// A name gets its id the first time it is asked for.
	public int GetSpriteIdByName (string name) {
		if (!spriteNames.Contains (name)) {
			spriteNames.Add (name);
		}
		return spriteNames.IndexOf (name);
	}
}

public class tk2dSprite : MonoBehaviour {
	static tk2dSpriteCollectionData placeholders = new tk2dSpriteCollectionData ();

	public Color color = new Color (1, 1, 1, 1);
	int spriteId = -1;

	public tk2dSpriteCollectionData Collection {
		get { return placeholders; }
	}

	// The sprite shown, or null while the scene's own sprite is.
	public string CurrentSpriteName {
		get { return spriteId < 0 ? null : placeholders.spriteNames[spriteId]; }
	}

	public void SetSprite (int newSpriteId) {
		spriteId = newSpriteId;
	}

	public void SetSprite (string spriteName) {
		SetSprite (Collection.GetSpriteIdByName (spriteName));
	}
}

public class tk2dButton : MonoBehaviour {
	public string ActionUp;
	public GameObject targetObject;
	public int number;

	// Released after a tap: sends ActionUp with the button's number, unless disabled.
	void OnMouseUp () {
		if (enabled) {
			targetObject.SendMessage (ActionUp, number);
		}
	}
}

public class tk2dSpriteAnimator : MonoBehaviour {
	public bool isPlaying;

	public void Play () {
		isPlaying = true;
	}

	public void Stop () {
		isPlaying = false;
	}
}
