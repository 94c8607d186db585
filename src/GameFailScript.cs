/*
 * Shown when a level is failed. It clears "GateExit", shows the saved objective, logs the failure,
 * requests an interstitial ad and slows time almost to zero until a button restores it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GameFailScript : MonoBehaviour {
	public Text objText;
	public GameObject dialog;
	void Awake () {
	

	}
	void Start () {
		PlayerPrefs.SetInt ("GateExit", 0);
		objText.text = PlayerPrefs.GetString ("Objective");
		GssAdSdk.MelrovikAds.logScreen("Level "+Application.loadedLevel+" failed");
		ShowAds ();
		// Both button handlers reset the time scale to 1 before loading, so the next scene runs at
		// normal speed.
		Time.timeScale = .00001f;
	}
	
	public void MainMenuButtonClick () {
		Time.timeScale = 1f;
		transform.root.audio.Play ();
		GameConstants.sceneToLoad="MainMenu";
		Application.LoadLevel("Loading");
	}
	public void RestartButtonClick () {
		Time.timeScale = 1f;
		GssAdSdk.MelrovikAds.logScreen("Level "+Application.loadedLevel+" Failed Restart");
		transform.root.audio.Play ();
		Application.LoadLevel (Application.loadedLevel);
	}
	IEnumerator wait()
	{
		yield return new WaitForSeconds(.2f);
		dialog.SetActive (true);
	}
	public void ShowAds()
	{
		
		PlayerPrefs.SetInt ("ChartBoastPart", 1);
		GssAdSdk.MelrovikAds.destroyBanners();
		// This is the same four-step rotation as the completion screen and uses the same "Ads"
		// key, so both screens advance one shared sequence.
		int adsCount=PlayerPrefs.GetInt("Ads");
		if (adsCount%4==0) {
			GssAdSdk.MelrovikAds.getInterestitial("GamePlay", "pictureZone");
			
			Debug.Log ("Admob Interstitial");
			adsCount++;
			PlayerPrefs.SetInt("Ads",adsCount);
		}
		else if (adsCount%4==1) {
			GssAdSdk.MelrovikAds.getInterestitial("GamePlay1", "pictureZone");
			Debug.Log ("CB Interstitial");
			adsCount++;
			PlayerPrefs.SetInt("Ads",adsCount);
		}
		else if (adsCount%4==2) {
			GssAdSdk.MelrovikAds.getInterestitial("GamePlay2", "pictureZone");
			Debug.Log ("HZ Interstitial");
			adsCount++;
			PlayerPrefs.SetInt("Ads",adsCount);
		}
		else if (adsCount%4==3) {
			GssAdSdk.MelrovikAds.getInterestitial("GamePlay3", "pictureZone");
			Debug.Log ("CB Interstitial");
			adsCount++;
			PlayerPrefs.SetInt("Ads",adsCount);
		}
	}
}
