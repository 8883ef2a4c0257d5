/*
 * Runs the topping step of the pasta game. Start repaints the pasta and topping sprites from
 * choices kept in GameManager.Instance. Tap handlers then lay one topping per icon onto the first
 * pasta or, once a second shape is chosen, onto the second. Start clears the four b_is_Icon flags;
 * each Selected handler stores the tapped value, and its Chang partner paints the sprites only
 * when that value equals the icon's own number. Update watches those flags and slides in one
 * continue button, picked by the Flaver_1 preference. The two button handlers play effects,
 * disable their button and load Scene1 or Scene5 after two seconds, the second after asking
 * AdsHandler for an interstitial.
 */
using UnityEngine;
using System.Collections;

public class SceneFour : MonoBehaviour {
	
	// Set once the Make2Pasta or Next button has been sent in, so Update sends it only once.
	bool b_is_Btn_Shown = false;
	
	// Use this for initialization
	void  Start (){
		// Smoke_Particle and Shockwave get order 10 and both Particle objects get 1, so within a
		// shared sorting layer the first two draw over the others.
		GameObject.Find("Smoke_Particle").renderer.sortingOrder = 10;
		GameObject.Find("Particle_1").renderer.sortingOrder = 1;
		GameObject.Find("Particle_2").renderer.sortingOrder = 1;
		GameObject.Find("Shockwave").renderer.sortingOrder = 10;
		//Check ingredient are select or notself//.
		GameManager.Instance.b_is_Icon_1 = false;
		//Check ingredient are select or notself//.
		GameManager.Instance.b_is_Icon_1 = false;
		GameManager.Instance.b_is_Icon_2 = false;
		GameManager.Instance.b_is_Icon_3 = false;
		GameManager.Instance.b_is_Icon_4 = false;
		// A zero shape means none was chosen. Values 1 to 6 pick the sprite "pasta-shape-N" by
		// name from Pasta's own collection, so 3 gives "pasta-shape-3". Any other value leaves the
		// sprite as authored and logs nothing.
		if(GameManager.Instance.i_isShape_1_Select != 0){
			switch (GameManager.Instance.i_isShape_1_Select){
				case 1:
					GameObject.Find ("Pasta").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Pasta").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("pasta-shape-1"));
					Debug.Log("Shape :"+GameManager.Instance.i_isShape_1_Select);
					break;
				case 2:
					GameObject.Find ("Pasta").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Pasta").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("pasta-shape-2"));
					Debug.Log("Shape :"+GameManager.Instance.i_isShape_1_Select);
					break;
				case 3:
					GameObject.Find ("Pasta").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Pasta").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("pasta-shape-3"));
					Debug.Log("Shape :"+GameManager.Instance.i_isShape_1_Select);
					break;
				case 4:
					GameObject.Find ("Pasta").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Pasta").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("pasta-shape-4"));
					Debug.Log("Shape :"+GameManager.Instance.i_isShape_1_Select);
				break;
				case 5:
					GameObject.Find ("Pasta").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Pasta").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("pasta-shape-5"));
					Debug.Log("Shape :"+GameManager.Instance.i_isShape_1_Select);
					break;
				case 6:
					GameObject.Find ("Pasta").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Pasta").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("pasta-shape-6"));
					Debug.Log("Shape :"+GameManager.Instance.i_isShape_1_Select);
					break;
			
			}
		}
		
		// A chosen second shape points the four icon buttons at the _2 handlers, which paint the
		// Item_2_ sprites instead of the first pasta's. This must happen here, before any tap can
		// arrive, or toppings would land on the first pasta again.
		if(GameManager.Instance.i_isShape_2_Select != 0){
			GameObject.Find("Icon_1").GetComponent<tk2dButton>().ActionUp = "Icon_1_Selected_2";
			GameObject.Find("Icon_2").GetComponent<tk2dButton>().ActionUp = "Icon_2_Selected_2";
			GameObject.Find("Icon_3").GetComponent<tk2dButton>().ActionUp = "Icon_3_Selected_2";
			GameObject.Find("Icon_4").GetComponent<tk2dButton>().ActionUp = "Icon_4_Selected_2";
			// Same 1 to 6 mapping as above, applied to Pasta2's sprite.
			switch (GameManager.Instance.i_isShape_2_Select){
			case 1:
				GameObject.Find ("Pasta2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Pasta2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("pasta-shape-1"));
				Debug.Log("Shape :"+GameManager.Instance.i_isShape_2_Select);
				break;
			case 2:
				GameObject.Find ("Pasta2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Pasta2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("pasta-shape-2"));
				Debug.Log("Shape :"+GameManager.Instance.i_isShape_2_Select);
				break;
			case 3:
				GameObject.Find ("Pasta2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Pasta2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("pasta-shape-3"));
				Debug.Log("Shape :"+GameManager.Instance.i_isShape_2_Select);
				break;
			case 4:
				GameObject.Find ("Pasta2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Pasta2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("pasta-shape-4"));
				Debug.Log("Shape :"+GameManager.Instance.i_isShape_2_Select);
				break;
			case 5:
				GameObject.Find ("Pasta2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Pasta2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("pasta-shape-5"));
				Debug.Log("Shape :"+GameManager.Instance.i_isShape_2_Select);
				break;
			case 6:
				GameObject.Find ("Pasta2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Pasta2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("pasta-shape-6"));
				Debug.Log("Shape :"+GameManager.Instance.i_isShape_2_Select);
				break;
			}
		}
		//set ingredient default//.
		if(GameManager.Instance.i_is_Icon_1 == 1){
			GameObject.Find ("Item_1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("meat"));
			GameObject.Find ("Item_1_1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_1_1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("meat"));
			GameObject.Find ("Item_1_2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_1_2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("meat"));
			GameObject.Find ("Item_1_3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_1_3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("meat"));
		}
		if(GameManager.Instance.i_is_Icon_2 == 2){
			GameObject.Find ("Item_2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("ketchup"));
		}
		if(GameManager.Instance.i_is_Icon_3 == 3){
			GameObject.Find ("Item_3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("lemon"));
			GameObject.Find ("Item_3_1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_3_1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("lemon"));
			GameObject.Find ("Item_3_2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_3_2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("lemon"));
			GameObject.Find ("Item_3_3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_3_3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("lemon"));
			GameObject.Find ("Item_3_4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_3_4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("lemon"));
		}
		if(GameManager.Instance.i_is_Icon_4 == 4){
			GameObject.Find ("Item_4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("leaf"));
			GameObject.Find ("Item_4_1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_4_1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("leaf"));
			GameObject.Find ("Item_4_2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_4_2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("leaf"));
			GameObject.Find ("Item_4_3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_4_3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("leaf"));
			GameObject.Find ("Item_4_4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_4_4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("leaf"));
			GameObject.Find ("Item_4_5").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_4_5").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("leaf"));
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		// Escape, which Unity also reports for the Android back key, loads the scene one build
		// index below the current one.
		if(Input.GetKeyDown(KeyCode.Escape)){
		  Application.LoadLevel(Application.loadedLevel - 1);
		}
		
		// Runs once, on the first frame any topping is applied; which button slides in depends on
		// whether Flaver_1 has been set by an earlier Next_Btn_Fun.
		if(!b_is_Btn_Shown && (GameManager.Instance.b_is_Icon_1 || GameManager.Instance.b_is_Icon_2 || GameManager.Instance.b_is_Icon_3 || GameManager.Instance.b_is_Icon_4)){
			// Setting the flag before starting the tweens keeps them from being restarted on every
			// later frame while a topping flag stays true.
			b_is_Btn_Shown = true;
			// GetInt gives 0 for a missing key, so before Next_Btn_Fun has ever run,
			// Make2Pasta_Btn is the button shown. The two tests exclude each other, so exactly one
			// button moves in after a 2 second delay. ScaleTo's ping-pong loop then keeps it
			// pulsing.
			if(PlayerPrefs.GetInt("Flaver_1") <= 0){
			iTween.MoveTo(GameObject.Find ("Make2Pasta_Btn"), iTween.Hash("x",0f,"y",-4.191184f,"time",1f,"easetype",iTween.EaseType.easeOutElastic,"delay",2f));
			iTween.ScaleTo(GameObject.Find ("Make2Pasta_Btn"),iTween.Hash("scale",new Vector3(0.9f,1f,0f),"speed",2f,"looptype",iTween.LoopType.pingPong));
			}
			if(PlayerPrefs.GetInt("Flaver_1") > 0){
			iTween.MoveTo(GameObject.Find ("Next_Btn"), iTween.Hash("x",2f,"y",-4.275154f,"time",1f,"easetype",iTween.EaseType.easeOutElastic,"delay",2f));
			iTween.ScaleTo(GameObject.Find ("Next_Btn"),iTween.Hash("scale",new Vector3(0.9f,1f,0f),"speed",2f,"looptype",iTween.LoopType.pingPong));
			}
		}
	}
	
	/// <summary>
	/// The sound and shockwave play on every tap, even after the topping is applied. The shockwave
	/// is placed over the tapped icon; the four icons sit at x of -1.98 or 1.98 and y of 1.8 or 0.
	/// </summary>
	void Icon_1_Selected(int pItemNum){
		GameObject.Find ("Clik2").audio.Play();
		GameObject.Find ("Shockwave").transform.localPosition = new Vector2(-1.98f,1.8f);
		GameObject.Find ("Shockwave").particleSystem.Play();
		// Once b_is_Icon_1 is true, further taps change nothing. pItemNum is stored first and
		// Icon_1_Chang reads it back from GameManager, so these two steps must stay in this order.
		if(GameManager.Instance.b_is_Icon_1 == false){
			GameManager.Instance.i_is_Icon_1 = pItemNum;
			Icon_1_Chang();
		}
	}

	void Icon_1_Chang(){
		// Only the value 1 applies meat. Any other value is stored but paints nothing and leaves
		// the flag false, so a later tap can still apply it.
		if(GameManager.Instance.i_is_Icon_1 == 1){
			// This flag is what Update waits for before showing a continue button.
			GameManager.Instance.b_is_Icon_1 = true;
			GameObject.Find ("Item_1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("meat"));
			GameObject.Find ("Item_1_1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_1_1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("meat"));
			GameObject.Find ("Item_1_2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_1_2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("meat"));
			GameObject.Find ("Item_1_3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_1_3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("meat"));
		}
	}
	/// <summary>
	/// Same pattern as Icon_1_Selected, with the shockwave over the upper right icon and the value
	/// kept in i_is_Icon_2.
	/// </summary>
	void Icon_2_Selected(int pItemNum){
		GameObject.Find ("Clik2").audio.Play();
		GameObject.Find ("Shockwave").transform.localPosition = new Vector2(1.98f,1.8f);
		GameObject.Find ("Shockwave").particleSystem.Play();
		if(GameManager.Instance.b_is_Icon_2 == false){
			GameManager.Instance.i_is_Icon_2 = pItemNum;
			Icon_2_Chang();
		}
	}
	/// <summary>
	/// Accepts only 2 and paints the single ketchup sprite.
	/// </summary>
	void Icon_2_Chang(){
		if(GameManager.Instance.i_is_Icon_2 == 2){
			GameManager.Instance.b_is_Icon_2 = true;
			GameObject.Find ("Item_2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("ketchup"));
		}
	}
	/// <summary>
	/// Same pattern, with the shockwave over the lower left icon.
	/// </summary>
	void Icon_3_Selected(int pItemNum){
		GameObject.Find ("Clik2").audio.Play();
		GameObject.Find ("Shockwave").transform.localPosition = new Vector2(-1.98f,0f);
		GameObject.Find ("Shockwave").particleSystem.Play();
		if(GameManager.Instance.b_is_Icon_3 == false){
			GameManager.Instance.i_is_Icon_3 = pItemNum;
			Icon_3_Chang();
		}
	}
	/// <summary>
	/// Accepts only 3 and paints the five lemon sprites.
	/// </summary>
	void Icon_3_Chang(){
		if(GameManager.Instance.i_is_Icon_3 == 3){
			GameManager.Instance.b_is_Icon_3 = true;
			GameObject.Find ("Item_3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("lemon"));
			GameObject.Find ("Item_3_1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_3_1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("lemon"));
			GameObject.Find ("Item_3_2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_3_2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("lemon"));
			GameObject.Find ("Item_3_3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_3_3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("lemon"));
			GameObject.Find ("Item_3_4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_3_4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("lemon"));
		}
	}
	/// <summary>
	/// Same pattern, with the shockwave over the lower right icon.
	/// </summary>
	void Icon_4_Selected(int pItemNum){
		GameObject.Find ("Clik2").audio.Play();
		GameObject.Find ("Shockwave").transform.localPosition = new Vector2(1.98f,0f);
		GameObject.Find ("Shockwave").particleSystem.Play();
		if(GameManager.Instance.b_is_Icon_4 == false){
			GameManager.Instance.i_is_Icon_4 = pItemNum;
			Icon_4_Chang();
		}
	}
	/// <summary>
	/// Accepts only 4 and paints the six leaf sprites.
	/// </summary>
	void Icon_4_Chang(){
		if(GameManager.Instance.i_is_Icon_4 == 4){
			GameManager.Instance.b_is_Icon_4 = true;
			GameObject.Find ("Item_4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("leaf"));
			GameObject.Find ("Item_4_1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_4_1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("leaf"));
			GameObject.Find ("Item_4_2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_4_2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("leaf"));
			GameObject.Find ("Item_4_3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_4_3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("leaf"));
			GameObject.Find ("Item_4_4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_4_4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("leaf"));
			GameObject.Find ("Item_4_5").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_4_5").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("leaf"));
		}
	}
	
	//Flavour_2 Icon's call function.//
	void Icon_1_Selected_2(int pItemNum){
		// Reached only after Start rewires the icon buttons. It writes i_is_Icon_1_2, so the first
		// pasta's i_is_Icon_1 keeps its value. It shares b_is_Icon_1, which Start cleared, so meat
		// can be applied once to the second pasta.
		GameObject.Find ("Clik2").audio.Play();
		GameObject.Find ("Shockwave").transform.localPosition = new Vector2(-1.98f,1.8f);
		GameObject.Find ("Shockwave").particleSystem.Play();
		if(GameManager.Instance.b_is_Icon_1 == false){
			GameManager.Instance.i_is_Icon_1_2 = pItemNum;
			Icon_1_Chang_2();
		}
	}

	void Icon_1_Chang_2(){
		// Only 1 applies meat, here to the Item_2_1 group that belongs to the second pasta.
		if(GameManager.Instance.i_is_Icon_1_2 == 1){
			GameManager.Instance.b_is_Icon_1 = true;
			GameObject.Find ("Item_2_1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_2_1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("meat"));
			GameObject.Find ("Item_2_1_1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_2_1_1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("meat"));
			GameObject.Find ("Item_2_1_2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_2_1_2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("meat"));
			GameObject.Find ("Item_2_1_3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_2_1_3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("meat"));
		}
	}
	/// <summary>
	/// Second pasta version of Icon_2_Selected; it stores into i_is_Icon_2_2.
	/// </summary>
	void Icon_2_Selected_2(int pItemNum){
		GameObject.Find ("Clik2").audio.Play();
		GameObject.Find ("Shockwave").transform.localPosition = new Vector2(1.98f,1.8f);
		GameObject.Find ("Shockwave").particleSystem.Play();
		if(GameManager.Instance.b_is_Icon_2 == false){
			GameManager.Instance.i_is_Icon_2_2 = pItemNum;
			Icon_2_Chang_2();
		}
	}
	void Icon_2_Chang_2(){
		// Only 2 applies, painting the second pasta's single ketchup sprite Item_2_2.
		if(GameManager.Instance.i_is_Icon_2_2 == 2){
			GameManager.Instance.b_is_Icon_2 = true;
			GameObject.Find ("Item_2_2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_2_2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("ketchup"));
		}
	}
	/// <summary>
	/// Second pasta version of Icon_3_Selected; it stores into i_is_Icon_3_2.
	/// </summary>
	void Icon_3_Selected_2(int pItemNum){
		GameObject.Find ("Clik2").audio.Play();
		GameObject.Find ("Shockwave").transform.localPosition = new Vector2(-1.98f,0f);
		GameObject.Find ("Shockwave").particleSystem.Play();
		if(GameManager.Instance.b_is_Icon_3 == false){
			GameManager.Instance.i_is_Icon_3_2 = pItemNum;
			Icon_3_Chang_2();
		}
	}
	void Icon_3_Chang_2(){
		// Only 3 applies, painting the second pasta's five lemon sprites.
		if(GameManager.Instance.i_is_Icon_3_2 == 3){
			GameManager.Instance.b_is_Icon_3 = true;
			GameObject.Find ("Item_2_3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_2_3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("lemon"));
			GameObject.Find ("Item_2_3_1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_2_3_1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("lemon"));
			GameObject.Find ("Item_2_3_2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_2_3_2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("lemon"));
			GameObject.Find ("Item_2_3_3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_2_3_3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("lemon"));
			GameObject.Find ("Item_2_3_4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_2_3_4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("lemon"));
		}
	}
	/// <summary>
	/// Second pasta version of Icon_4_Selected; it stores into i_is_Icon_4_2.
	/// </summary>
	void Icon_4_Selected_2(int pItemNum){
		GameObject.Find ("Clik2").audio.Play();
		GameObject.Find ("Shockwave").transform.localPosition = new Vector2(1.98f,0f);
		GameObject.Find ("Shockwave").particleSystem.Play();
		if(GameManager.Instance.b_is_Icon_4 == false){
			GameManager.Instance.i_is_Icon_4_2 = pItemNum;
			Icon_4_Chang_2();
		}
	}
	void Icon_4_Chang_2(){
		// Only 4 applies, painting the second pasta's six leaf sprites.
		if(GameManager.Instance.i_is_Icon_4_2 == 4){
			GameManager.Instance.b_is_Icon_4 = true;
			GameObject.Find ("Item_2_4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_2_4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("leaf"));
			GameObject.Find ("Item_2_4_1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_2_4_1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("leaf"));
			GameObject.Find ("Item_2_4_2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_2_4_2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("leaf"));
			GameObject.Find ("Item_2_4_3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_2_4_3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("leaf"));
			GameObject.Find ("Item_2_4_4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_2_4_4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("leaf"));
			GameObject.Find ("Item_2_4_5").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Item_2_4_5").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("leaf"));
		}
	}
	
	//Next btn.//
	void Next_Btn_Fun(){
		// The shockwave is moved to x 0, y -4, close to where Update slides Make2Pasta_Btn in.
		GameObject.Find ("Shockwave").transform.localPosition = new Vector2(0f,-4f);
		GameObject.Find ("Shockwave").particleSystem.Play();
		GameObject.Find ("Click3").audio.Play();
		GameObject.Find ("Scene_Comp").audio.Play();
		// Disabled so a second tap can't start a second load.
		GameObject.Find ("Make2Pasta_Btn").GetComponent<tk2dButton>().enabled = false;
		// StartCoroutine runs Sceen_1_Call up to its first wait and returns, so the preference
		// below is written in this same frame, two seconds before the load.
		StartCoroutine("Sceen_1_Call");
		// Flaver_1 is raised to 1 only when it is lower, so a larger stored value is kept. On any
		// later visit to this scene, Update finds it above zero and offers Next_Btn instead.
		if(PlayerPrefs.GetInt("Flaver_1") < 1){
			PlayerPrefs.SetInt("Flaver_1",1);
		}
	}
	
	IEnumerator Sceen_1_Call(){
		// The 2 second wait lets the completion sound and the effects play before Scene1 is loaded
		// by name; the log line runs after the load call.
		yield return new WaitForSeconds(2f);
		Application.LoadLevel("Scene1");
		Debug.Log("Next Scene Btn Call");
	}
	//2nd pasta then sceen call//
	void Next_Btn_Fun_2(){
		// Same steps as Next_Btn_Fun, but for Next_Btn and with the shockwave at x 1.78. Flaver_1
		// is left unchanged.
		GameObject.Find ("Shockwave").transform.localPosition = new Vector2(1.78f,-4f);
		GameObject.Find ("Shockwave").particleSystem.Play();
		GameObject.Find ("Click3").audio.Play();
		GameObject.Find ("Scene_Comp").audio.Play();
		GameObject.Find ("Next_Btn").GetComponent<tk2dButton>().enabled = false;
		StartCoroutine("Sceen_5_Call");
	}
	IEnumerator Sceen_5_Call(){
		// The interstitial is requested at once, ahead of the 2 second wait and the load of
		// Scene5.
		AdsHandler.Instance.ShowAdmobInterstitial();
		yield return new WaitForSeconds(2f);
		Application.LoadLevel("Scene5");
		Debug.Log("Next Scene Btn Call");
	}
}
