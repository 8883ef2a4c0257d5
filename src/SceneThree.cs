/*
 * Runs the cooking scene as a chain of tap handlers and iTween completion callbacks. Start resets
 * the cooking and burner flags on GameManager, sets draw orders, hides the finished pasta and
 * picks the Flvr, Pasta and Pot sprites from the stored selections. Taps then lead through stove
 * on, water bottle, salt paper, red chilli and flavour pack, each step disabling its own button
 * and bringing in the next prop from a callback. Flvr_Back arms b_is_Cooking a second later, and
 * Update fades the cooked layer in and re-enables the stove. Turning the stove off brings in
 * Next_Btn, which loads Scene4.
 */
using UnityEngine;
using System.Collections;

public class SceneThree : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{

		// Cleared on each visit so that Update doesn't start fading before the pasta is dropped.
		GameManager.Instance.b_is_Cooking = false;
		// Likewise the stove starts off, even if it was left on when the player went back.
		GameManager.Instance.b_Burner_Btn_On = false;

		// Draw order: Particle_1 at 20 is on top, ingredient particles at 15 sit in the middle,
		// and Shockwave and smoke at 10 lie beneath them.
		GameObject.Find("Particle_1").renderer.sortingOrder = 20;
		GameObject.Find("Shockwave").renderer.sortingOrder = 10;
		GameObject.Find("Smoke_Particle").renderer.sortingOrder = 10;

		GameObject.Find("Salt_Particle").renderer.sortingOrder = 15;
		GameObject.Find("Chilli_Particle").renderer.sortingOrder = 15;
		GameObject.Find("Water_Particle").renderer.sortingOrder = 15;
		GameObject.Find("Chilli_Layer_Particle").renderer.sortingOrder = 15;
		GameObject.Find("Pasta_Particle").renderer.sortingOrder = 15;



		// Hand_Indi slides to a fixed point after 1 second and pulses toward scale 0.9 in a
		// ping-pong loop until later tweens move it away.
		iTween.MoveTo(GameObject.Find("Hand_Indi"),	iTween.Hash("x",2.387034f,"y",-3.53195f,"time",0.5f,"easetype",iTween.EaseType.easeOutBack,"delay",1f));
		iTween.ScaleTo(GameObject.Find("Hand_Indi"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 0.0f), "speed", 3.0f, "looptype", iTween.LoopType.pingPong));

		// Starts fully transparent black; while cooking, Update raises only the alpha and forces
		// the colour to white.
		GameObject.Find ("Ready_Pasta_Layer").GetComponent<tk2dSprite> ().color = new Color (0, 0, 0, 0);




		// Zero means no choice. The same switch runs for the second flavour below, so a non-zero
		// i_isFlavor_2_Select replaces this sprite. Values outside 1 to 4 keep the sprite set in
		// the scene.
		if(GameManager.Instance.i_isFlavor_1_Select != 0 )
		{
				switch (GameManager.Instance.i_isFlavor_1_Select) 
				{
						case 1:
								GameObject.Find ("Flvr").GetComponent<tk2dSprite> ().SetSprite (
										GameObject.Find ("Flvr").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("flavour-1"));
		
				Debug.Log("Flavoure :" + GameManager.Instance.i_isFlavor_1_Select);
								break;
			
						case 2:
								GameObject.Find ("Flvr").GetComponent<tk2dSprite> ().SetSprite (
										GameObject.Find ("Flvr").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("flavour-2"));
			
				Debug.Log("Flavoure :" + GameManager.Instance.i_isFlavor_1_Select);
								break;

						case 3:
								GameObject.Find ("Flvr").GetComponent<tk2dSprite> ().SetSprite (
										GameObject.Find ("Flvr").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("flavour-3"));
			
				Debug.Log("Flavoure :" + GameManager.Instance.i_isFlavor_1_Select);
								break;
			
						case 4:
								GameObject.Find ("Flvr").GetComponent<tk2dSprite> ().SetSprite (
										GameObject.Find ("Flvr").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("flavour-4"));
			
				Debug.Log("Flavoure :" + GameManager.Instance.i_isFlavor_1_Select);
								break;
				}
		}

		// Shapes run 1 to 6 and map to the sprite names shape-1 to shape-6. A later non-zero
		// i_isShape_2_Select overrides this choice.
		if(GameManager.Instance.i_isShape_1_Select != 0 )
		{

				switch (GameManager.Instance.i_isShape_1_Select) 
				{
						case 1:
								GameObject.Find ("Pasta").GetComponent<tk2dSprite> ().SetSprite (
										GameObject.Find ("Pasta").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("shape-1"));
			
				Debug.Log("Shape :" + GameManager.Instance.i_isShape_1_Select);
								break;
			
						case 2:
								GameObject.Find ("Pasta").GetComponent<tk2dSprite> ().SetSprite (
										GameObject.Find ("Pasta").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("shape-2"));
			
				Debug.Log("Shape :" + GameManager.Instance.i_isShape_1_Select);
								break;
			
						case 3:
								GameObject.Find ("Pasta").GetComponent<tk2dSprite> ().SetSprite (
										GameObject.Find ("Pasta").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("shape-3"));
			
				Debug.Log("Shape :" + GameManager.Instance.i_isShape_1_Select);
								break;
			
						case 4:
								GameObject.Find ("Pasta").GetComponent<tk2dSprite> ().SetSprite (
										GameObject.Find ("Pasta").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("shape-4"));
			
				Debug.Log("Shape :" + GameManager.Instance.i_isShape_1_Select);
								break;
			
						case 5:
								GameObject.Find ("Pasta").GetComponent<tk2dSprite> ().SetSprite (
										GameObject.Find ("Pasta").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("shape-5"));
			
				Debug.Log("Shape :" + GameManager.Instance.i_isShape_1_Select);
								break;
			
						case 6:
								GameObject.Find ("Pasta").GetComponent<tk2dSprite> ().SetSprite (
										GameObject.Find ("Pasta").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("shape-6"));
			
				Debug.Log("Shape :" + GameManager.Instance.i_isShape_1_Select);
								break;
				}
		}

		// Only the second-flavour path switches Pot to pot-1; with only a first flavour, the pot
		// keeps its scene sprite.
		if(GameManager.Instance.i_isFlavor_2_Select != 0 )
		{
		GameObject.Find ("Pot").GetComponent<tk2dSprite> ().SetSprite (
			GameObject.Find ("Pot").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("pot-1"));

		
				switch (GameManager.Instance.i_isFlavor_2_Select) 
				{
						case 1:
								GameObject.Find ("Flvr").GetComponent<tk2dSprite> ().SetSprite (
										GameObject.Find ("Flvr").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("flavour-1"));
			
				Debug.Log("Flavoure :" + GameManager.Instance.i_isFlavor_2_Select);
								
								break;
			
						case 2:
								GameObject.Find ("Flvr").GetComponent<tk2dSprite> ().SetSprite (
										GameObject.Find ("Flvr").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("flavour-2"));
			
				Debug.Log("Flavoure :" + GameManager.Instance.i_isFlavor_2_Select);
								break;
			
						case 3:
								GameObject.Find ("Flvr").GetComponent<tk2dSprite> ().SetSprite (
										GameObject.Find ("Flvr").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("flavour-3"));
			
				Debug.Log("Flavoure :" + GameManager.Instance.i_isFlavor_2_Select);
								break;
			
						case 4:
								GameObject.Find ("Flvr").GetComponent<tk2dSprite> ().SetSprite (
										GameObject.Find ("Flvr").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("flavour-4"));
			
				Debug.Log("Flavoure :" + GameManager.Instance.i_isFlavor_2_Select);
								break;
				}
		}

		// This runs last, so it wins when both shape values are set.
		if(GameManager.Instance.i_isShape_2_Select != 0 )
		{
				switch (GameManager.Instance.i_isShape_2_Select) 
				{
						case 1:

								GameObject.Find ("Pasta").GetComponent<tk2dSprite> ().SetSprite (
										GameObject.Find ("Pasta").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("shape-1"));
			
				Debug.Log("Shape :" + GameManager.Instance.i_isShape_2_Select);
								break;
			
						case 2:

								GameObject.Find ("Pasta").GetComponent<tk2dSprite> ().SetSprite (
										GameObject.Find ("Pasta").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("shape-2"));
			
				Debug.Log("Shape :" + GameManager.Instance.i_isShape_2_Select);
								break;
			
						case 3:

								GameObject.Find ("Pasta").GetComponent<tk2dSprite> ().SetSprite (
										GameObject.Find ("Pasta").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("shape-3"));
			
				Debug.Log("Shape :" + GameManager.Instance.i_isShape_2_Select);
								break;
			
						case 4:

								GameObject.Find ("Pasta").GetComponent<tk2dSprite> ().SetSprite (
										GameObject.Find ("Pasta").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("shape-4"));
			
				Debug.Log("Shape :" + GameManager.Instance.i_isShape_2_Select);
								break;
			
						case 5:

								GameObject.Find ("Pasta").GetComponent<tk2dSprite> ().SetSprite (
										GameObject.Find ("Pasta").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("shape-5"));
			
				Debug.Log("Shape :" + GameManager.Instance.i_isShape_2_Select);
								break;
			
						case 6:

								GameObject.Find ("Pasta").GetComponent<tk2dSprite> ().SetSprite (
										GameObject.Find ("Pasta").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("shape-6"));
			
				Debug.Log("Shape :" + GameManager.Instance.i_isShape_2_Select);
								break;
				}
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Once per press of Escape. The previous build index is assumed to be the flavour
		// scene.
		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel(Application.loadedLevel-1);//load  prevous
		}

		// Crossfade: each frame adds 0.005 alpha to the cooked layer and takes 0.005 from the raw
		// pasta. Starting from 0, the layer reaches 1 after about 200 frames, roughly 3.3 seconds
		// at 60 fps, so the duration depends on frame rate.
		if(GameManager.Instance.b_is_Cooking)
		{		
			GameObject.Find("Ready_Pasta_Layer").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find("Ready_Pasta_Layer").GetComponent<tk2dSprite>().color.a+0.005f) ;
			GameObject.Find("Pasta").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find("Pasta").GetComponent<tk2dSprite>().color.a-0.005f) ;
		
				if(GameObject.Find("Ready_Pasta_Layer").GetComponent<tk2dSprite>().color.a >= 1)
				{
							// Runs once, because b_is_Cooking is cleared below. It sends the hint
							// back to the stove button, which is re-enabled next so the player can
							// switch the burner off.
							iTween.MoveTo(GameObject.Find("Hand_Indi"),	iTween.Hash("x",2.387034f,"y",-3.53195f,"time",0.5f,"easetype",iTween.EaseType.easeOutBack,"delay",1f));
							iTween.ScaleTo(GameObject.Find("Hand_Indi"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 0.0f), "speed", 3.0f, "looptype", iTween.LoopType.pingPong));

							GameObject.Find("Stove_Btn").GetComponent<tk2dButton>().enabled = true ;

							GameObject.Find("Chilli_Layer").GetComponent<tk2dSprite>().color = new Color(0,0,0,0);
			
							GameManager.Instance.b_is_Cooking = false ;

							Debug.Log("Pasta is ready :-) ");
				}
		}
	}


	/// <summary>
	/// Toggles the stove, keyed on b_Burner_Btn_On. The first press lights the fire, brings in the
	/// bottle and disables the button. Update enables the button again once cooking ends, and the
	/// second press turns everything off and shows Next_Btn.
	/// </summary>
	void Burner_ButtonC_On()
	{
		GameObject.Find("Clik").audio.Play();
		GameObject.Find ("Fire_Sound").audio.Play();
		GameObject.Find("Shockwave").particleSystem.Play ();
		GameObject.Find("Shockwave").transform.localPosition = new Vector2(0.73f,1.75f);



		
		// b_Burner_Btn_On lives on GameManager; Start clears it on each visit.
		if(GameManager.Instance.b_Burner_Btn_On == false)
		{
		// The hint moves up to y 7, while the bottle slides to (1.8, 0) a second later.
		iTween.MoveTo(GameObject.Find("Hand_Indi"),	iTween.Hash("y",7f,"time",1f,"easetype",iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("Bottle"),	iTween.Hash("x",1.8f,"y",0,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic,"delay",1f));

		GameObject.Find ("Fire").GetComponent<tk2dSpriteAnimator> ().Play ();
		GameObject.Find("Stove_Btn").GetComponent<tk2dSprite>().SetSprite (	GameObject.Find("Stove_Btn").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("stove-on"));
		// Disabled until Update finishes cooking, so the burner can't be turned off mid-recipe.
		GameObject.Find("Stove_Btn").GetComponent<tk2dButton>().enabled =false;

		GameManager.Instance.b_Burner_Btn_On = true;

		}else 

		if(GameManager.Instance.b_Burner_Btn_On == true)
		{
			// Next_Btn arrives at (1.2, 2) after 1 second and keeps pulsing.
			iTween.MoveTo(GameObject.Find("Next_Btn"),	iTween.Hash("x",1.2f,"y",2f,"time",1f,"easetype",iTween.EaseType.easeOutElastic,"delay",1f));
			iTween.ScaleTo(GameObject.Find("Next_Btn"), iTween.Hash("scale", new Vector3(0.9f, 1, 0.0f), "speed", 3.0f, "looptype", iTween.LoopType.pingPong));

			iTween.MoveTo(GameObject.Find("Hand_Indi"),	iTween.Hash("y",7f,"time",1f,"easetype",iTween.EaseType.easeOutElastic));
			GameObject.Find("Stove_Btn").GetComponent<tk2dSprite>().SetSprite (	GameObject.Find("Stove_Btn").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("stove-off"));
			GameObject.Find("Fire").GetComponent<tk2dSprite>().color = new Color(0,0,0,0);
			GameObject.Find("Fire").GetComponent<tk2dSpriteAnimator> ().Stop ();
			// Disabled again. With the flag now false, any further call would relight the stove.
			GameObject.Find("Stove_Btn").GetComponent<tk2dButton>().enabled =false;

			GameObject.Find("Chilli_Layer_Particle").particleSystem.Stop();
			GameObject.Find("Pasta_Particle").particleSystem.Stop();
			GameObject.Find ("Fire_Sound").audio.Stop();
			GameObject.Find ("OilBoiling").audio.Stop();
			GameManager.Instance.b_Burner_Btn_On = false;
		}
				
	}

	/// <summary>
	/// Starts the water step: the bottle tips to 90 degrees in 0.5 seconds, then Water_Anim_Start
	/// runs.
	/// </summary>
	void Bottle_Btn()
	{
		GameObject.Find("Clik").audio.Play();
		iTween.RotateTo(GameObject.Find("Bottle"),	iTween.Hash("rotation",new Vector3(0,0,90),"time",0.5f,"easetype",iTween.EaseType.linear,"onComplete","Water_Anim_Start","OnCompleteTarget",gameObject));
		// Disabled at once so that a second tap can't restart the pour.
		GameObject.Find("Bottle").GetComponent<tk2dButton>().enabled =false;


		GameObject.Find("Shockwave").particleSystem.Play ();
		GameObject.Find("Shockwave").transform.localPosition = new Vector2(1.84f ,0);

	}

	void Water_Anim_Start()
	{
		GameObject.Find ("WaterBottle").audio.Play ();
		GameObject.Find("Water_Anim").GetComponent<tk2dSpriteAnimator>().Play();
		
		// Water_Layer grows to full scale at speed 0.5 after a 0.2 second delay, so the pour lasts
		// as long as that scale takes; Bottle_Back follows.
		iTween.ScaleTo(GameObject.Find("Water_Layer"), iTween.Hash("scale",new Vector3(1,1,1),"speed",0.5f,"easetype",iTween.EaseType.linear,"onComplete","Bottle_Back","OnCompleteTarget",gameObject,"delay",0.2f));
	}

	/// <summary>
	/// Rotation and slide run together, but only the 1 second slide to x 7 reports completion, so
	/// Black_Paper_Call comes after the bottle is gone.
	/// </summary>
	void Bottle_Back()
	{
		GameObject.Find ("WaterBottle").audio.Stop ();
		GameObject.Find ("OilBoiling").audio.Play ();
		GameObject.Find ("Water_Particle").particleSystem.Play ();
		GameObject.Find("Water_Anim").GetComponent<tk2dSprite>().color = new Color(0,0,0,0);
		GameObject.Find("Water_Anim").GetComponent<tk2dSpriteAnimator>().Stop();
		iTween.RotateTo(GameObject.Find("Bottle"),	iTween.Hash("rotation",new Vector3(0,0,0),"time",0.5f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("Bottle"),	iTween.Hash("x",7,"time",1f,"easetype",iTween.EaseType.linear,"onComplete","Black_Paper_Call","OnCompleteTarget",gameObject));


	}

	void Black_Paper_Call()
	{
		// Brings the salt paper to (0, 0) after a 1 second pause. Nothing further is chained here,
		// so the recipe waits for a tap on the paper.
		iTween.MoveTo(GameObject.Find("Black_Paper"),	iTween.Hash("x",0,"y",0,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic,"delay",1f));

	}

	void Black_Paper_Btn()
	{
		GameObject.Find("Clik").audio.Play();
		// Disabled so a second tap can't restart the salt chain.
		GameObject.Find("Black_Paper").GetComponent<tk2dButton>().enabled =false;

		// Two tweens run together. The 0.5 second turn starts the salt at 0.5 s and the 2 second
		// path move stops it at 2 s, giving about 1.5 seconds of pouring. Black_Paper_Path must
		// exist as an iTweenPath in the scene.
		iTween.RotateTo(GameObject.Find("Black_Paper"),	iTween.Hash("rotation",new Vector3(0,0,180),"time",0.5f,"easetype",iTween.EaseType.linear,"onComplete","Salt_Particle_Start","OnCompleteTarget",gameObject));
		iTween.MoveTo(GameObject.Find("Black_Paper"),	iTween.Hash("path",iTweenPath.GetPath("Black_Paper_Path"),"time",2f,"easetype",iTween.EaseType.linear,"onComplete","Salt_Particle_Stop","OnCompleteTarget",gameObject));


		GameObject.Find("Shockwave").particleSystem.Play ();
		GameObject.Find("Shockwave").transform.localPosition = new Vector2(0 ,0);
	}

	void Salt_Particle_Start()
	{
		GameObject.Find("Powder").audio.Play();
		GameObject.Find("Salt_Particle").particleSystem.Play();

	}

	/// <summary>
	/// The paper leaves to x 7 after 0.5 seconds, and its arrival brings in the red chilli.
	/// </summary>
	void Salt_Particle_Stop()
	{
		GameObject.Find("Powder").audio.Stop();
		GameObject.Find("Salt_Particle").particleSystem.Stop();
		iTween.MoveTo(GameObject.Find("Black_Paper"),	iTween.Hash("x",7,"y",0,"time",1f,"easetype",iTween.EaseType.easeOutElastic,"onComplete","Red_Chilli_Call","OnCompleteTarget",gameObject, "delay",0.5f));
	}

	void Red_Chilli_Call()
	{
				
		// Same entry as the paper: it moves to (0, 0) after 1 second, then waits for a tap.
		iTween.MoveTo(GameObject.Find("Red_Chilli"),	iTween.Hash("x",0,"y",0,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic,"delay",1f));
	}

	void Red_Chilli_Btn()
	{
		GameObject.Find("Clik").audio.Play();
		GameObject.Find("Red_Chilli").GetComponent<tk2dButton>().enabled =false;
		
		// Mirrors Black_Paper_Btn on Red_Chilli_Path: the chilli pours from the 0.5 second mark to
		// the 2 second mark.
		iTween.RotateTo(GameObject.Find("Red_Chilli"),	iTween.Hash("rotation",new Vector3(0,0,180),"time",0.5f,"easetype",iTween.EaseType.linear,"onComplete","Chilli_Particle_Start","OnCompleteTarget",gameObject));
		iTween.MoveTo(GameObject.Find("Red_Chilli"),	iTween.Hash("path",iTweenPath.GetPath("Red_Chilli_Path"),"time",2f,"easetype",iTween.EaseType.linear,"onComplete","Chilli_Particle_Stop","OnCompleteTarget",gameObject));
		
		GameObject.Find("Shockwave").particleSystem.Play ();
		GameObject.Find("Shockwave").transform.localPosition = new Vector2(0 ,0);		
	}

	void Chilli_Particle_Start()
	{
		// Chilli_Layer grows to full scale alongside the pour and stays visible until Update hides
		// it when cooking ends.
		iTween.ScaleTo(GameObject.Find("Chilli_Layer"), iTween.Hash("scale",new Vector3(1,1,1),"speed",0.4f,"easetype",iTween.EaseType.linear));
		GameObject.Find("Powder").audio.Play();
		GameObject.Find("Smoke_Particle").particleSystem.Play();
		GameObject.Find("Chilli_Particle").particleSystem.Play();
	}
	
	void Chilli_Particle_Stop()
	{
		GameObject.Find("Powder").audio.Stop();
		GameObject.Find("Chilli_Particle").particleSystem.Stop();
		// The chilli's exit to x 7 leads to Selected_Flvr_Call once it lands.
		iTween.MoveTo(GameObject.Find("Red_Chilli"),	iTween.Hash("x",7,"y",0,"time",1f,"easetype",iTween.EaseType.easeOutElastic,"onComplete","Selected_Flvr_Call","OnCompleteTarget",gameObject, "delay",0.5f));
	}

	/// <summary>
	/// Swaps the water surface for the pasta stage. It hides Water_Layer, stops the water
	/// particles, starts Chilli_Layer_Particle and slides both the flavour pack and the pasta to
	/// (1.5, 0), where they wait for a tap on Flvr.
	/// </summary>
	void Selected_Flvr_Call()
	{
		Debug.Log ("Selected Flavoure Call Here");
		GameObject.Find ("Water_Layer").GetComponent<tk2dSprite> ().color = new Color (0, 0, 0, 0);
		iTween.MoveTo(GameObject.Find("Flvr"),	iTween.Hash("x",1.5f,"y",0,"time",0.5f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("Pasta"),	iTween.Hash("x",1.5f,"y",0,"time",0.5f,"easetype",iTween.EaseType.linear));
		GameObject.Find("Water_Particle").particleSystem.Stop();
		GameObject.Find("Chilli_Layer_Particle").particleSystem.Play();
	}

	void Flvr_Btn()
	{
		GameObject.Find("Clik").audio.Play();
		// Disabled so a second tap can't drop the pasta and cook it again.
		GameObject.Find("Flvr").GetComponent<tk2dButton>().enabled =false;

		// The pack tilts to 90 degrees while the pasta, after 0.5 seconds, moves from (1.5, 0) to
		// the centre and then starts Pasta_Falling.
		iTween.RotateTo(GameObject.Find("Flvr"),	iTween.Hash("rotation",new Vector3(0,0,90),"time",0.5f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("Pasta"),	iTween.Hash("x",0,"y",0,"time",0.5f,"easetype",iTween.EaseType.linear,"onComplete","Pasta_Falling","OnCompleteTarget",gameObject,"delay",0.5f));

		GameObject.Find("Shockwave").particleSystem.Play ();
		GameObject.Find("Shockwave").transform.localPosition = new Vector2(1.52f ,0);
	}

	void Pasta_Falling()
	{
		// The pasta drops to y -1.92 while, 0.2 seconds in, it squashes to half height; the end of
		// the squash calls Flvr_Back.
		iTween.MoveTo(GameObject.Find("Pasta"),	iTween.Hash("x",0,"y",-1.92f,"time",0.5f,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("Pasta"), iTween.Hash("scale", new Vector3(1, 0.5f, 1), "speed", 1.2f, "easetype", iTween.EaseType.linear, "onComplete", "Flvr_Back", "OnCompleteTarget", gameObject,"delay", 0.2f));
	}

	void Flvr_Back()
	{
		iTween.RotateTo(GameObject.Find("Flvr"),	iTween.Hash("rotation",new Vector3(0,0,0),"time",0.5f,"easetype",iTween.EaseType.linear));
		// The pack turns upright and leaves to x 7, and the chilli-layer particles give way to
		// pasta particles.
		iTween.MoveTo(GameObject.Find("Flvr"),	iTween.Hash("x",7,"y",0,"time",0.5f,"easetype",iTween.EaseType.linear));

		GameObject.Find("Chilli_Layer_Particle").particleSystem.Stop();
		GameObject.Find("Pasta_Particle").particleSystem.Play();
		// Cooking starts one second later through the coroutine, not here.
		StartCoroutine("Cooking_Bool_True");
	}

	IEnumerator Cooking_Bool_True() 
	{
		yield return new WaitForSeconds(1f);
		
		// From the next frame, Update begins the crossfade.
		GameManager.Instance.b_is_Cooking = true ;
	}

	
	void Next_Btn_Fun()
	{
		GameObject.Find("Shockwave").particleSystem.Play ();
		GameObject.Find ("Shockwave").transform.localPosition = new Vector2(2 ,1.85f);

		GameObject.Find ("Click3").audio.Play();
		GameObject.Find ("Scene_Comp").audio.Play();
		// Disabled so a second tap can't show the ad and load Scene4 again.
		GameObject.Find("Next_Btn").GetComponent<tk2dButton>().enabled =false;

		StartCoroutine ("Sceen_4_Call");
	}
	
	/// <summary>
	/// Same hand-off pattern as the first scene but with a 2 second wait. LoadLevel doesn't end the
	/// coroutine, so the log line after it still runs.
	/// </summary>
	IEnumerator Sceen_4_Call() 
	{
		AdsHandler.Instance.ShowAdmobInterstitial();
		yield return new WaitForSeconds(2f);
		
		Application.LoadLevel("Scene4");
		
		Debug.Log ("Next Scene Btn Call");
	}

}
