/*
 * Holds shared game state as one lazily created instance: the flavor and shape picks for two
 * slots, cooking and icon flags, and an ad countdown. A static field reaches it, so the values
 * persist across scene loads.
 */
using UnityEngine;

public class GameManager 
{
		private static GameManager instance;

	

		public bool check = false;

	public bool isAdReady = false;

	public int i_isFlavor_1_Select ;
	public int i_isShape_1_Select ;

	public int i_isFlavor_2_Select ;
	public int i_isShape_2_Select ;

	public bool b_Burner_Btn_On = false;


	public bool b_is_Cooking = false;


	public bool b_is_Icon_1 = false;
	public bool b_is_Icon_2 = false;
	public bool b_is_Icon_3 = false;
	public bool b_is_Icon_4 = false;


	public int i_is_Icon_1 = 0;
	public int i_is_Icon_2 = 0;
	public int i_is_Icon_3 = 0;
	public int i_is_Icon_4 = 0;



	public int i_is_Icon_1_2 = 0;
	public int i_is_Icon_2_2 = 0;
	public int i_is_Icon_3_2 = 0;
	public int i_is_Icon_4_2 = 0;


	/// <summary>
	/// BgSoundScript counts this down each frame and resets it to 60 at zero.
	/// </summary>
	public float TimerObject = 60f;

		private GameManager()
		{
				
		}

		public static GameManager Instance
		{
				get
				{
						if(instance == null)
						{
								instance = new GameManager();
						}
						return instance;
				}
		}

		
}
