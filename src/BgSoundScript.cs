using UnityEngine;

public class BgSoundScript : MonoBehaviour 
{
	
	void Start () 
	{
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
