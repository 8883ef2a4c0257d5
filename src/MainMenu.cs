using UnityEngine;
using System.Collections;

public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
	public MonoPInvokeCallbackAttribute(System.Type type)
	{
	}
}

public class MainMenu : MonoBehaviour {
	
	
	void Start () {
		//Assign Layer number to sprite object since unified shader not handling CIR 
		GameObject.Find("Shockwave").renderer.sortingOrder = 10;
		// Higher sortingOrder draws on top, so Shockwave and smoke at 10 draw over the particles
		// at 1 and 3.
		GameObject.Find("Smoke_Particle1").renderer.sortingOrder = 10;
		GameObject.Find("Particle_1").renderer.sortingOrder = 1;
		GameObject.Find("Particle_2").renderer.sortingOrder = 3;
		GameObject.Find("Particle_3").renderer.sortingOrder = 3;
		
		// If Bg Sound is not playing play the sound
		if (!GameObject.Find("Bg_Sound").audio.isPlaying)
		{
			GameObject.Find("Bg_Sound").audio.Play();
		}

		AdsHandler.Instance.InitializeAdmobInterstitial ();
		



	}
	
	void Update () {
		//Check if "esc" has been pressed
		if (Input.GetKey(KeyCode.Escape)) {
			// GetKey is true on every frame the key is held, so this tween restarts each frame
			// until the key is released.
			iTween.MoveTo(GameObject.Find("ExitDialog"), iTween.Hash("x", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
			GameObject.Find("Play_Btn").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("More_Btn").GetComponent<tk2dButton>().enabled = false;
		}
	}
	
	//Event called when either "Play" or "More" button is pressed
	void OnButtonClick(int button) {
		//Fire off particles for Shockwaves
		GameObject.Find("Particle_1").particleSystem.Play();
		//Play singular clicking sound
		GameObject.Find("Scene_Comp").audio.Play();
		GameObject.Find("Click3").audio.Play();
		// Values other than 1 and 2 still play the click effects but start nothing.
		switch (button) {
		case (1):
			GameObject.Find("Shockwave").transform.localPosition = new Vector2(2.15f,-0.65f);
			GameObject.Find("Shockwave").particleSystem.Play();
			Debug.Log("Play Button Pressed");
			// The coroutine is looked up by its name string, so renaming Scene_1_Load or
			// More_Page_Load breaks this only at run time.
			StartCoroutine("Scene_1_Load");
			break;
		case (2): 
			GameObject.Find("Shockwave").transform.localPosition = new Vector2(-2.29f,-3.88f);
			GameObject.Find("Shockwave").particleSystem.Play();
			Debug.Log("More Button Pressed");
			StartCoroutine ("More_Page_Load");
			break;
		}
	}

	//Load Scene_1 after particle explosion
	IEnumerator Scene_1_Load () {
		yield return new WaitForSeconds(2.5f);
		Application.LoadLevel("Scene1");
	}
	
	IEnumerator More_Page_Load () {
		yield return new WaitForSeconds(2f);
		Application.OpenURL("https://play.google.com/store/search?q=sample+studio");
	}
}
