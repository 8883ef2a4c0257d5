using UnityEngine;

public class BgSoundScript : MonoBehaviour 
{
	
	void Start () 
	{
		// The menu's scene makes a new Bg_Sound each time it loads; only the first one stays.
		if (FindObjectsOfType<BgSoundScript>().Length > 1) {
			Destroy(this.gameObject);
			return;
		}
		DontDestroyOnLoad(this.gameObject);
	}
	
	void Update () 
	{
		// Counts down only while no ad is pending, then asks for an interstitial every 60 seconds.
		if (!GameManager.Instance.isAdReady) {
			GameManager.Instance.TimerObject -= Time.deltaTime;
			if (GameManager.Instance.TimerObject <= 0) {
				GameManager.Instance.TimerObject = 60;
				
				if (!GameManager.Instance.isAdReady) {
					GameManager.Instance.isAdReady = true;
					AdsHandler.Instance.InitializeAdmobInterstitial ();	
				}
			}
		}


	}
}
