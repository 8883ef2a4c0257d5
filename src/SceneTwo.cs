/*
 * Runs the shape-picking screen. Start sets the effects' draw order and adapts the screen to the
 * flavor stored in GameManager. The Flvr buttons call Choose_Shap_1 or Choose_Shap_2, which play
 * sounds, store the shape, move the Shockwave effect to the tapped tile and load Scene3 after a
 * delay. Escape goes back one scene by build index.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SceneTwo : MonoBehaviour {

        void Start () 
        {

		// Shockwave gets the higher sorting order (10 against 1), so within the same sorting layer
		// it draws over Particle_1.
		GameObject.Find ("Particle_1").renderer.sortingOrder = 1;
		
		GameObject.Find ("Shockwave").renderer.sortingOrder = 10;


		// Zero means no flavor is stored for this slot. A nonzero value switches the title sprite
		// to text-shape1.
		if (GameManager.Instance.i_isFlavor_1_Select != 0) 
		{
			GameObject.Find ("Text").GetComponent<tk2dSprite> ().SetSprite ("text-shape1");

			// Each case only logs, and a value outside 1 to 4 logs nothing.
			switch (GameManager.Instance.i_isFlavor_1_Select) 
			{
				
			case 1:
				Debug.Log ("Flavoure :" + GameManager.Instance.i_isFlavor_1_Select);
				break;
			case 2:
				Debug.Log ("Flavoure :" + GameManager.Instance.i_isFlavor_1_Select);
				break;
			case 3:
				Debug.Log ("Flavoure :" + GameManager.Instance.i_isFlavor_1_Select);
				break;
			case 4:
				Debug.Log ("Flavoure :" + GameManager.Instance.i_isFlavor_1_Select);
				break;
			}
			
			
		}

		// This runs after the first check, so when both flavors are nonzero it wins. The title
		// ends as text-shape2, and taps go to the second slot.
		if (GameManager.Instance.i_isFlavor_2_Select != 0) 
		{
			GameObject.Find ("Text").GetComponent<tk2dSprite> ().SetSprite ("text-shape2");
			
			// Setting ActionUp points all six buttons' release at Choose_Shap_2, so the tapped
			// shape is stored in i_isShape_2_Select.
			GameObject.Find ("Flvr_1").GetComponent<tk2dButton> ().ActionUp = "Choose_Shap_2";
			GameObject.Find ("Flvr_2").GetComponent<tk2dButton> ().ActionUp = "Choose_Shap_2";
			GameObject.Find ("Flvr_3").GetComponent<tk2dButton> ().ActionUp = "Choose_Shap_2";
			GameObject.Find ("Flvr_4").GetComponent<tk2dButton> ().ActionUp = "Choose_Shap_2";
			GameObject.Find ("Flvr_5").GetComponent<tk2dButton> ().ActionUp = "Choose_Shap_2";
			GameObject.Find ("Flvr_6").GetComponent<tk2dButton> ().ActionUp = "Choose_Shap_2";
			
			switch (GameManager.Instance.i_isFlavor_2_Select) 
			{
				
			case 1:
				Debug.Log ("Flavoure :" + GameManager.Instance.i_isFlavor_2_Select);
				break;
			case 2:
				Debug.Log ("Flavoure :" + GameManager.Instance.i_isFlavor_2_Select);
				break;
			case 3:
				Debug.Log ("Flavoure :" + GameManager.Instance.i_isFlavor_2_Select);
				break;
			case 4:
				Debug.Log ("Flavoure :" + GameManager.Instance.i_isFlavor_2_Select);
				break;
			}

			
		}

	

	}

	void Update ()
	{
		// GetKeyDown is true once per press, not on every frame the key is held. This goes back
		// by build index, so it depends on scene order.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(Application.loadedLevel - 1);
		}

	}
	
	/// <summary>
	/// The number is stored even when it is outside 1 to 6. Then the shockwave neither moves nor
	/// plays, but Scene3 still loads.
	/// </summary>
	void Choose_Shap_1(int select)
	{
		GameObject.Find ("Click3").audio.Play ();
		GameObject.Find ("Scene_Comp").audio.Play ();
		GameManager.Instance.i_isShape_1_Select = select;
		
		Debug.Log ("You Selet Shape : " + GameManager.Instance.i_isShape_1_Select);
		// Tiles sit in two columns (x = -1.5, 1.5) and three rows (y = 1.5, -1, -3.5), with odd
		// numbers on the left. For example, 4 gives (1.5, -1): right column, middle row. The
		// Vector2 widens with z = 0.
		switch (select) {
			
		case 1:
			GameObject.Find ("Shockwave").transform.localPosition = new Vector2 (-1.5f, 1.5f);
			GameObject.Find ("Shockwave").particleSystem.Play();
			break;
		case 2:
			GameObject.Find ("Shockwave").particleSystem.Play();
			GameObject.Find ("Shockwave").transform.localPosition = new Vector2 (1.5f, 1.5f);
			break;
		case 3:
			GameObject.Find ("Shockwave").particleSystem.Play();
			GameObject.Find ("Shockwave").transform.localPosition = new Vector2 (-1.5f, -1f);
			break;
		case 4:
			GameObject.Find ("Shockwave").particleSystem.Play();
			GameObject.Find ("Shockwave").transform.localPosition = new Vector2 (1.5f, -1f);
			break;
		case 5:
			GameObject.Find ("Shockwave").particleSystem.Play();
			GameObject.Find ("Shockwave").transform.localPosition = new Vector2 (-1.5f, -3.5f);
			break;
		case 6:
			GameObject.Find ("Shockwave").particleSystem.Play();
			GameObject.Find ("Shockwave").transform.localPosition = new Vector2 (1.5f, -3.5f);
			break;
		}

		// The coroutine is started by name. Its 1.5 second wait lets the sounds and shockwave play
		// before Scene3 loads.
		StartCoroutine ("NextScenecalling");
		
	}

	/// <summary>
	/// This mirrors Choose_Shap_1 but writes to the second shape slot. Start routes the buttons
	/// here when a second flavor is set.
	/// </summary>
	void Choose_Shap_2(int select)
	{
		GameObject.Find ("Click3").audio.Play ();
		GameObject.Find ("Scene_Comp").audio.Play ();
		GameManager.Instance.i_isShape_2_Select = select;

		Debug.Log ("You Selet Shape : " + GameManager.Instance.i_isShape_2_Select);
		switch (select) {
			
		case 1:
			GameObject.Find ("Shockwave").transform.localPosition = new Vector2 (-1.5f, 1.5f);
			GameObject.Find ("Shockwave").particleSystem.Play();

			break;
		case 2:
			GameObject.Find ("Shockwave").particleSystem.Play();
			GameObject.Find ("Shockwave").transform.localPosition = new Vector2 (1.5f, 1.5f);
			break;
		case 3:
			GameObject.Find ("Shockwave").particleSystem.Play();
			GameObject.Find ("Shockwave").transform.localPosition = new Vector2 (-1.5f, -1f);
			break;
		case 4:
			GameObject.Find ("Shockwave").particleSystem.Play();
			GameObject.Find ("Shockwave").transform.localPosition = new Vector2 (1.5f, -1f);
			break;
		case 5:
			GameObject.Find ("Shockwave").particleSystem.Play();
			GameObject.Find ("Shockwave").transform.localPosition = new Vector2 (-1.5f, -3.5f);
			break;
		case 6:
			GameObject.Find ("Shockwave").particleSystem.Play();
			GameObject.Find ("Shockwave").transform.localPosition = new Vector2 (1.5f, -3.5f);
			break;
		}

		StartCoroutine ("NextScenecalling");
		
	}

	/// <summary>
	/// Scene3 is loaded by name, so it must be in the build settings.
	/// </summary>
	IEnumerator NextScenecalling()
	{
		yield return new WaitForSeconds (1.5f);
		Application.LoadLevel ("Scene3");
	}


}
