/*
 * Drives the first choice screen. On load it picks the header text from the saved Flaver_1 value,
 * and when that value is positive it repoints the four Flvr buttons to Choose_Flavor_2. Either
 * choose method plays click and completion sounds, records the pressed number on GameManager,
 * moves the Shockwave burst to that button's corner and starts NextScenecalling. That coroutine
 * shows an interstitial and loads Scene2 after 1.5 seconds.
 */
using UnityEngine;
using System.Collections;

public class SceneOne : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Particle_1 draws at order 1, behind Shockwave at order 10.
		GameObject.Find("Particle_1").renderer.sortingOrder = 1;
		GameObject.Find("Shockwave").renderer.sortingOrder = 10;

		// GetInt yields 0 for a missing key, so a first run takes this branch.
		if(PlayerPrefs.GetInt("Flaver_1") <= 0)
		{
		Debug.Log("Make 1nd pasta uper");
		GameObject.Find("Text").GetComponent<tk2dSprite>().SetSprite("text1");
		Debug.Log("Make 1nd pasta dwon");
		}

		
		// This is the exact complement of the test above, so exactly one header sprite is set.
		// Each button's ActionUp message name becomes Choose_Flavor_2, so a tap records into
		// i_isFlavor_2_Select, which makes SceneThree also switch the pot sprite.
		if(PlayerPrefs.GetInt("Flaver_1") > 0)
		{
		Debug.Log("Make 2nd pasta uper");
		GameObject.Find("Text").GetComponent<tk2dSprite>().SetSprite("text2");
		Debug.Log("Make 2nd pasta dwon");

		GameObject.Find("Flvr_1").GetComponent<tk2dButton>().ActionUp = "Choose_Flavor_2";
		GameObject.Find("Flvr_2").GetComponent<tk2dButton>().ActionUp = "Choose_Flavor_2";
		GameObject.Find("Flvr_3").GetComponent<tk2dButton>().ActionUp = "Choose_Flavor_2";
		GameObject.Find("Flvr_4").GetComponent<tk2dButton>().ActionUp = "Choose_Flavor_2";

		}

	}


	/// <summary>
	/// select is the pressed button's number, 1 to 4. Any other value is still stored and still
	/// loads Scene2, but it leaves Shockwave where it was.
	/// </summary>
	void Choose_Flavor_1(int select)
	{
		GameObject.Find("Click3").audio.Play();
		GameObject.Find("Particle_1").particleSystem.Play ();
		GameObject.Find ("Scene_Comp").audio.Play();

		GameManager.Instance.i_isFlavor_1_Select = select;

		Debug.Log ("You Selet Flaour : " + GameManager.Instance.i_isFlavor_1_Select);
		switch (select) 
		{
		// x of ±1.45 picks the column and y of 1 or -2.65 picks the row: 1 is top left, 2 top
		// right, 3 bottom left and 4 bottom right.
		case 1:
						GameObject.Find ("Shockwave").transform.localPosition = new Vector2 (-1.45f, 1);
						GameObject.Find ("Shockwave").particleSystem.Play ();
						break;

		case 2:
						GameObject.Find ("Shockwave").particleSystem.Play ();
						GameObject.Find ("Shockwave").transform.localPosition = new Vector2 (1.45f, 1);
						break;

		case 3:
						GameObject.Find ("Shockwave").particleSystem.Play ();
						GameObject.Find ("Shockwave").transform.localPosition = new Vector2 (-1.45f, -2.65f);
						break;

		case 4:
						GameObject.Find ("Shockwave").particleSystem.Play ();
						GameObject.Find ("Shockwave").transform.localPosition = new Vector2 (1.45f, -2.65f);
						break;
				}

		StartCoroutine("NextScenecalling");
				
	}

	/// <summary>
	/// Same as Choose_Flavor_1 but writes i_isFlavor_2_Select. SceneThree's Start applies that
	/// value after the first-flavour value, so it overrides it.
	/// </summary>
	void Choose_Flavor_2(int select)
	{
		GameObject.Find("Click3").audio.Play();
		GameObject.Find("Particle_1").particleSystem.Play ();
		GameObject.Find ("Scene_Comp").audio.Play();
		GameManager.Instance.i_isFlavor_2_Select = select;
		
		Debug.Log ("You Selet Flaour : " + GameManager.Instance.i_isFlavor_2_Select);
		switch (select) 
		{
		
		case 1:
			GameObject.Find ("Shockwave").transform.localPosition = new Vector2 (-1.45f, 1);
			GameObject.Find ("Shockwave").particleSystem.Play ();
			break;
			
		case 2:
			GameObject.Find ("Shockwave").particleSystem.Play ();
			GameObject.Find ("Shockwave").transform.localPosition = new Vector2 (1.45f, 1);
			break;
			
		case 3:
			GameObject.Find ("Shockwave").particleSystem.Play ();
			GameObject.Find ("Shockwave").transform.localPosition = new Vector2 (-1.45f, -2.65f);
			break;
			
		case 4:
			GameObject.Find ("Shockwave").particleSystem.Play ();
			GameObject.Find ("Shockwave").transform.localPosition = new Vector2 (1.45f, -2.65f);
			break;
		}

		StartCoroutine("NextScenecalling");
	}
	
	IEnumerator NextScenecalling() 
	{
		// Shows the interstitial, then waits 1.5 seconds of scaled game time before loading Scene2
		// by name.
		AdsHandler.Instance.ShowAdmobInterstitial();
		yield return new WaitForSeconds(1.5f);
		
		Application.LoadLevel("Scene2");
	}



	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			// Fires once per press, not every frame the key is held. In build index 0 this asks
			// for level -1.
			Application.LoadLevel(Application.loadedLevel-1);//load  prevous
		}
	}

}
