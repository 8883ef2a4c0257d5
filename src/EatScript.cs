using UnityEngine;

/// <summary>
/// Added to Bg by SceneFive. Each tap on the background takes a bite of the dish, so the fourth tap
/// empties the plate.
/// </summary>
public class EatScript : MonoBehaviour {

	int bites = 0;

	void OnMouseDown () {
		if (bites >= 4) {
			return;
		}
		bites++;
		GameObject.Find ("Click3").audio.Play ();
		// Every piece of the dish, both pastas and their toppings, loses a quarter of its alpha.
		foreach (tk2dSprite piece in FindObjectsOfType<tk2dSprite>()) {
			if (piece.gameObject.name.StartsWith ("Pasta") || piece.gameObject.name.StartsWith ("Item_")) {
				piece.color = new Color (piece.color.r, piece.color.g, piece.color.b, piece.color.a - 0.25f);
			}
		}
	}
}
