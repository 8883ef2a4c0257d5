/*
 * Sets up the final screen from the choices held in GameManager.Instance, then handles its buttons
 * and the back key. Start runs once. It orders particle layers, attaches FinalScene and EatScript,
 * plays sounds, starts looping button pulses, and swaps the pasta and topping sprites according to
 * the shape and icon values. OnClickButton plays a shockwave at the pressed button and starts a
 * coroutine that requests an ad, waits 1.5 seconds and then leaves the screen. It also zeroes the
 * GameManager selections straight away, so the next round starts empty. Update sends Escape back
 * to the previous scene in build order.
 */
using UnityEngine;
using System.Collections;

public class SceneFive : MonoBehaviour 

{


	// Use this for initialization
	void Start () 
	{

		//Sortings
		GameObject.Find ("Smoke_Particle").renderer.sortingOrder = 10;
		// Within a shared sorting layer a higher sortingOrder draws on top, so the particles set
		// to 10 render above Particle_2 at 1. Each Find needs an active object with that exact
		// name. A missing one returns null, the member access throws, and the rest of Start is
		// skipped.
		GameObject.Find ("Particle_1").renderer.sortingOrder = 10;
		GameObject.Find ("Particle_2").renderer.sortingOrder = 1;
		GameObject.Find ("Shockwave").renderer.sortingOrder = 10;
	
		//Attaching Script
		GameObject.Find ("Scene_5").AddComponent<FinalScene>();
	
		// AddComponent attaches these scripts at runtime. Their Awake runs during the call and
		// their Start follows later, so they begin after the sorting orders above are already set.
		GameObject.Find ("Bg").AddComponent<EatScript>();

		//Button Click Sound
		GameObject.Find ("Click3").audio.Play();

		//Button Scale
		iTween.ScaleTo(GameObject.Find("Home_Btn"),iTween.Hash("scale",new Vector3(0.9f,0.9f,1f),"time",1.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.easeOutElastic));
		// Each button tweens to 0.9 scale over 1.5 seconds. pingPong reverses direction at each
		// end and keeps looping until the tween is stopped or the object is destroyed.
		iTween.ScaleTo(GameObject.Find("RePlay_Btn"),iTween.Hash("scale",new Vector3(0.9f,0.9f,1f),"time",1.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(GameObject.Find("RateUs_Btn"),iTween.Hash("scale",new Vector3(0.9f,0.9f,1f),"time",1.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.easeOutElastic));

		//Shape 1
		if (GameManager.Instance.i_isShape_1_Select !=0) 
		{
			// Values 1 to 6 pick the sprite named pasta-shape-N, so 4 gives pasta-shape-4. Zero is
			// filtered out above, and any other value matches no case, so Pasta keeps whatever
			// sprite the scene gave it.
			switch (GameManager.Instance.i_isShape_1_Select) 
			{
			case 1:
				// The id is looked up by name in the collection the Pasta sprite already uses, so
				// the named frame must exist in that same collection.
				GameObject.Find("Pasta").GetComponent<tk2dSprite>().
					SetSprite( GameObject.Find("Pasta").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("pasta-shape-1"));
				Debug.Log ("Shape :" + GameManager.Instance.i_isShape_1_Select);
				break;

			case 2:
				GameObject.Find("Pasta").GetComponent<tk2dSprite>().
					SetSprite( GameObject.Find("Pasta").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("pasta-shape-2"));
				Debug.Log ("Shape :" + GameManager.Instance.i_isShape_1_Select);
				break;

			case 3:
				GameObject.Find("Pasta").GetComponent<tk2dSprite>().
					SetSprite( GameObject.Find("Pasta").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("pasta-shape-3"));
				Debug.Log ("Shape :" + GameManager.Instance.i_isShape_1_Select);
				break;

			case 4:
				GameObject.Find("Pasta").GetComponent<tk2dSprite>().
					SetSprite( GameObject.Find("Pasta").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("pasta-shape-4"));
				Debug.Log ("Shape :" + GameManager.Instance.i_isShape_1_Select);
				break;

			case 5:
				GameObject.Find("Pasta").GetComponent<tk2dSprite>().
					SetSprite( GameObject.Find("Pasta").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("pasta-shape-5"));
				Debug.Log ("Shape :" + GameManager.Instance.i_isShape_1_Select);
				break;

			case 6:
				GameObject.Find("Pasta").GetComponent<tk2dSprite>().
					SetSprite( GameObject.Find("Pasta").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("pasta-shape-6"));
				Debug.Log ("Shape :" + GameManager.Instance.i_isShape_1_Select);
				break;
			}
				

		}

		//item 1
		if (GameManager.Instance.i_is_Icon_1 ==1) 
		{
			// Each icon flag is compared with its own number: i_is_Icon_1 must be 1, i_is_Icon_2
			// must be 2, and so on. Any other value leaves those objects on their scene sprites.
			// When the flag matches, Item_1 and its copies Item_1_1 to Item_1_3 all get the same
			// frame.
			GameObject.Find("Item_1").GetComponent<tk2dSprite>().
				SetSprite( GameObject.Find("Item_1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("meat"));

			GameObject.Find("Item_1_1").GetComponent<tk2dSprite>().
			SetSprite( GameObject.Find("Item_1_1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("meat"));

			GameObject.Find("Item_1_2").GetComponent<tk2dSprite>().
			SetSprite( GameObject.Find("Item_1_2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("meat"));

			GameObject.Find("Item_1_3").GetComponent<tk2dSprite>().
			SetSprite( GameObject.Find("Item_1_3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("meat"));

		}

		//item 2
		if (GameManager.Instance.i_is_Icon_2 ==2) 
		{
			// Ketchup changes a single object, while the other toppings fill several copies.
			GameObject.Find("Item_2").GetComponent<tk2dSprite>().
				SetSprite( GameObject.Find("Item_2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("ketchup"));
			
		}

		//item 3
		if (GameManager.Instance.i_is_Icon_3 ==3) 
		{
			// Lemon fills Item_3 plus four copies, Item_3_1 to Item_3_4.
			GameObject.Find("Item_3").GetComponent<tk2dSprite>().
				SetSprite( GameObject.Find("Item_3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("lemon"));

			GameObject.Find("Item_3_1").GetComponent<tk2dSprite>().
			SetSprite( GameObject.Find("Item_3_1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("lemon"));

			GameObject.Find("Item_3_2").GetComponent<tk2dSprite>().
			SetSprite( GameObject.Find("Item_3_2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("lemon"));

			GameObject.Find("Item_3_3").GetComponent<tk2dSprite>().
			SetSprite( GameObject.Find("Item_3_3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("lemon"));

			GameObject.Find("Item_3_4").GetComponent<tk2dSprite>().
			SetSprite( GameObject.Find("Item_3_4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("lemon"));

		}

		//item 4
		if (GameManager.Instance.i_is_Icon_4 ==4) 
		{
			// Leaf fills Item_4 plus five copies, Item_4_1 to Item_4_5.
			GameObject.Find("Item_4").GetComponent<tk2dSprite>().
				SetSprite( GameObject.Find("Item_4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("leaf"));
			
			GameObject.Find("Item_4_1").GetComponent<tk2dSprite>().
			SetSprite( GameObject.Find("Item_4_1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("leaf"));
			
			GameObject.Find("Item_4_2").GetComponent<tk2dSprite>().
			SetSprite( GameObject.Find("Item_4_2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("leaf"));
			
			GameObject.Find("Item_4_3").GetComponent<tk2dSprite>().
			SetSprite( GameObject.Find("Item_4_3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("leaf"));
			
			GameObject.Find("Item_4_4").GetComponent<tk2dSprite>().
			SetSprite( GameObject.Find("Item_4_4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("leaf"));

			GameObject.Find("Item_4_5").GetComponent<tk2dSprite>().
			SetSprite( GameObject.Find("Item_4_5").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("leaf"));
			
		}



		//Shape 2
		if (GameManager.Instance.i_isShape_2_Select !=0) 
		{
			// Uses the same 1-to-6 mapping as the first shape, applied to Pasta2 from
			// i_isShape_2_Select.
			switch (GameManager.Instance.i_isShape_2_Select) 
			{
			case 1:
				GameObject.Find("Pasta2").GetComponent<tk2dSprite>().
					SetSprite( GameObject.Find("Pasta2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("pasta-shape-1"));
				Debug.Log ("Shape :" + GameManager.Instance.i_isShape_2_Select);
				break;
				
			case 2:
				GameObject.Find("Pasta2").GetComponent<tk2dSprite>().
					SetSprite( GameObject.Find("Pasta2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("pasta-shape-2"));
				Debug.Log ("Shape :" + GameManager.Instance.i_isShape_2_Select);
				break;
				
			case 3:
				GameObject.Find("Pasta2").GetComponent<tk2dSprite>().
					SetSprite( GameObject.Find("Pasta2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("pasta-shape-3"));
				Debug.Log ("Shape :" + GameManager.Instance.i_isShape_2_Select);
				break;
				
			case 4:
				GameObject.Find("Pasta2").GetComponent<tk2dSprite>().
					SetSprite( GameObject.Find("Pasta2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("pasta-shape-4"));
				Debug.Log ("Shape :" + GameManager.Instance.i_isShape_2_Select);
				break;
				
			case 5:
				GameObject.Find("Pasta2").GetComponent<tk2dSprite>().
					SetSprite( GameObject.Find("Pasta2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("pasta-shape-5"));
				Debug.Log ("Shape :" + GameManager.Instance.i_isShape_2_Select);
				break;
				
			case 6:
				GameObject.Find("Pasta2").GetComponent<tk2dSprite>().
					SetSprite( GameObject.Find("Pasta2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("pasta-shape-6"));
				Debug.Log ("Shape :" + GameManager.Instance.i_isShape_2_Select);
				break;
			}
			
			
		}

		//item 1
		if (GameManager.Instance.i_is_Icon_1_2 ==1) 
		{
			// The second set of flags, with the _2 suffix, drives the Item_2_* objects in the same
			// pattern and with the same expected values of 1 to 4.
			GameObject.Find("Item_2_1").GetComponent<tk2dSprite>().
				SetSprite( GameObject.Find("Item_2_1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("meat"));
			
			GameObject.Find("Item_2_1_1").GetComponent<tk2dSprite>().
			SetSprite( GameObject.Find("Item_2_1_1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("meat"));
			
			GameObject.Find("Item_2_1_2").GetComponent<tk2dSprite>().
			SetSprite( GameObject.Find("Item_2_1_2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("meat"));
			
			GameObject.Find("Item_2_1_3").GetComponent<tk2dSprite>().
			SetSprite( GameObject.Find("Item_2_1_3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("meat"));
			
		}
		
		//item 2
		if (GameManager.Instance.i_is_Icon_2_2 ==2) 
		{
			GameObject.Find("Item_2_2").GetComponent<tk2dSprite>().
				SetSprite( GameObject.Find("Item_2_2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("ketchup"));
			
		}
		
		//item 3
		if (GameManager.Instance.i_is_Icon_3_2 ==3) 
		{
			GameObject.Find("Item_2_3").GetComponent<tk2dSprite>().
				SetSprite( GameObject.Find("Item_2_3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("lemon"));
			
			GameObject.Find("Item_2_3_1").GetComponent<tk2dSprite>().
			SetSprite( GameObject.Find("Item_2_3_1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("lemon"));
			
			GameObject.Find("Item_2_3_2").GetComponent<tk2dSprite>().
			SetSprite( GameObject.Find("Item_2_3_2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("lemon"));
			
			GameObject.Find("Item_2_3_3").GetComponent<tk2dSprite>().
			SetSprite( GameObject.Find("Item_2_3_3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("lemon"));
			
			GameObject.Find("Item_2_3_4").GetComponent<tk2dSprite>().
			SetSprite( GameObject.Find("Item_2_3_4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("lemon"));
			
		}
		
		//item 4
		if (GameManager.Instance.i_is_Icon_4_2 ==4) 
		{
			GameObject.Find("Item_2_4").GetComponent<tk2dSprite>().
				SetSprite( GameObject.Find("Item_2_4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("leaf"));
			
			GameObject.Find("Item_2_4_1").GetComponent<tk2dSprite>().
			SetSprite( GameObject.Find("Item_2_4_1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("leaf"));
			
			GameObject.Find("Item_2_4_2").GetComponent<tk2dSprite>().
			SetSprite( GameObject.Find("Item_2_4_2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("leaf"));
			
			GameObject.Find("Item_2_4_3").GetComponent<tk2dSprite>().
			SetSprite( GameObject.Find("Item_2_4_3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("leaf"));
			
			GameObject.Find("Item_2_4_4").GetComponent<tk2dSprite>().
			SetSprite( GameObject.Find("Item_2_4_4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("leaf"));
			
			GameObject.Find("Item_2_4_5").GetComponent<tk2dSprite>().
			SetSprite( GameObject.Find("Item_2_4_5").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("leaf"));
			
		}

		// This sound is played last, so it starts only if every Find above succeeded.
		GameObject.Find ("Particle_Sound_1").audio.Play();

	}


	void Update() 
	{
		
		//Taking Back
		if (Input.GetKeyDown(KeyCode.Escape)) 
		{
			// Goes back one entry in the build order, using the index of the scene currently
			// loaded. This relies on the preceding screen sitting directly before this scene in
			// the build list.
			Application.LoadLevel(Application.loadedLevel -1);
		}

	}




	//ScreenButton
	void OnClickButton(int button)
	{
		
		// An interstitial is requested on every call, before the button number is examined.
		AdsHandler.Instance.ShowAdmobInterstitial();
		
		//Button Sound
		GameObject.Find("Click3").audio.Play();
		
		// Each case moves Shockwave to its button's local position and replays the particle
		// system: Home at x -2.39, Replay at y -3.52, Rate at x 2.39, with z 0 from the Vector2.
		// It then starts a coroutine. Coroutines are started by name, so each string must match
		// its method name exactly or nothing runs.
		switch (button)
		{
			
		case 1: //Home
			GameObject.Find("Shockwave").transform.localPosition = new Vector2(-2.39f,0f);
			GameObject.Find("Shockwave").particleSystem.Play();
			Debug.Log("Home Button Pressed");
			StartCoroutine("MainMenu_Load");
			break;
			
		case 2: //ReplayButton
			GameObject.Find("Shockwave").transform.localPosition = new Vector2(0f,-3.52f);
			GameObject.Find("Shockwave").particleSystem.Play();
			Debug.Log("RePlay Button Pressed");
			StartCoroutine("Scene_1_Load");
			break;		 		
		
		case 3: //RateButton
			GameObject.Find("Shockwave").transform.localPosition = new Vector2(2.39f,0f);
			GameObject.Find("Shockwave").particleSystem.Play();
			StartCoroutine("More_Page_Load");
			Debug.Log("Rate Button Pressed");
			break;

		}

		// GetInt returns 0 when the key is missing, so the key is written only when it holds a
		// positive value. Zero and negative values are left as they are.
		if (PlayerPrefs.GetInt("Flaver_1") > 0) 
		{
			PlayerPrefs.SetInt("Flaver_1", 0);
		}
		// This reset runs at once, during the 1.5 second wait, and for any button number,
		// including ones with no case. The next visit's Start therefore sees zeros and keeps the
		// default sprites unless new choices are made.
		GameManager.Instance.i_isFlavor_1_Select =0;
		GameManager.Instance.i_isFlavor_2_Select =0;

		GameManager.Instance.i_isShape_1_Select =0;
		GameManager.Instance.i_isShape_2_Select =0;

		GameManager.Instance.i_is_Icon_1 =0;
		GameManager.Instance.i_is_Icon_2 =0;
		GameManager.Instance.i_is_Icon_3 =0;
		GameManager.Instance.i_is_Icon_4 =0;

		GameManager.Instance.i_is_Icon_1_2 =0;
		GameManager.Instance.i_is_Icon_2_2 =0;
		GameManager.Instance.i_is_Icon_3_2 =0;
		GameManager.Instance.i_is_Icon_4_2 =0;

	}




	//Coroutines

	IEnumerator MainMenu_Load()
	{
		
		// The ad is requested before the wait, and the 1.5 seconds let the shockwave play before
		// MainMenu replaces this scene.
		AdsHandler.Instance.ShowChartboost();
		
		
		yield return new WaitForSeconds(1.5f);
		
		Application.LoadLevel("MainMenu");
	
	}
	
	IEnumerator Scene_1_Load()
	{
		
		AdsHandler.Instance.ShowChartboost();
		
		yield return new WaitForSeconds(1.5f);
		
		// Replay loads Scene1 by name, so that scene must be in the build settings.
		Application.LoadLevel("Scene1");
	}
		
	
	IEnumerator More_Page_Load()
	{
		
		// Unlike the other two coroutines, this one loads no scene. It opens a URL after the
		// delay, so this screen stays loaded behind it.
		AdsHandler.Instance.ShowAdmobInterstitial();
		
		yield return new WaitForSeconds(1.5f);
		
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.prinevio.pasta.maker.kids.cook");
		
	}






}
