/*
 * Runs when the level-complete screen starts. It saves progress and XP to PlayerPrefs, requests an
 * interstitial ad, sends "ResetValues" to the object tagged "Bus" and almost freezes game time.
 * Each button handler sets the time scale back to 1 before loading a scene.
 */
using UnityEngine.UI;
using UnityEngine;

public class GameCompleteScript : MonoBehaviour {
	public Text objText,xpText;
	public GameObject[] Items;
	void OnEnable()
	{
		for(int i=0;i<Items.Length;i++)
		{
			Items[i].SetActive(false);
		}
	}
	void Start () {
		PlayerPrefs.SetInt ("GateExit", 0);
		objText.text = PlayerPrefs.GetString ("Objective");
		// A level is unlocked only when the current level is below 10 and is the highest one
		// unlocked. For example, Selected Level 3 with Levels Unlocked 3 gives 4 > 3, so the count
		// becomes 4; replaying level 1 leaves it unchanged.
		if (PlayerPrefs.GetInt ("Selected Level") < 10 && PlayerPrefs.GetInt ("Selected Level") + 1 > PlayerPrefs.GetInt ("Levels Unlocked")) {
			PlayerPrefs.SetInt ("Levels Unlocked", PlayerPrefs.GetInt ("Levels Unlocked",1) + 1);
		}
		GssAdSdk.MelrovikAds.logScreen("Level "+Application.loadedLevel+" Complete");
		PlayerPrefs.SetInt ("XP", PlayerPrefs.GetInt ("XP") + 1000);
		xpText.text = PlayerPrefs.GetInt ("XP",0).ToString ("n0");
		ShowAds ();
		GameObject.FindGameObjectWithTag ("Bus").SendMessage ("ResetValues");
		// A tiny but nonzero time scale holds gameplay still behind this screen.
		Time.timeScale = .000001f;
	}
	
	public void NextButtonClick () {
		transform.root.audio.Play ();
		GameConstants.wasInGamePlay = true;
		Time.timeScale = 1f;
		// Levels below 10 advance the stored selection and go through the "Loading" scene; at 10
		// or above the player returns to the level list instead.
		if(PlayerPrefs.GetInt("Selected Level") <(10))
		{
			PlayerPrefs.SetInt("Selected Level",PlayerPrefs.GetInt("Selected Level")+1);
		}
		else{
			Application.LoadLevel("LevelSelectionScroll");
			return;
		}
		GssAdSdk.MelrovikAds.logScreen("Next Level Button Click");
		GameConstants.sceneToLoad="Level 1";
		Application.LoadLevel("Loading");
	}
	public void MainMenuButtonClick () {
		Time.timeScale = 1f;
		transform.root.audio.Play ();
		GameConstants.sceneToLoad="MainMenu";
		Application.LoadLevel("Loading");
	}
	public void RestartButtonClick () {
		Time.timeScale = 1f;
		GssAdSdk.MelrovikAds.logScreen("Level "+Application.loadedLevel+" Restart");
		transform.root.audio.Play ();
		Application.LoadLevel (Application.loadedLevel);
	}
	public void ShowAds()
	{
		
		PlayerPrefs.SetInt ("ChartBoastPart", 1);
		GssAdSdk.MelrovikAds.destroyBanners();
		// Rotates through four placements with a persisted counter. A count of 5 gives 5 % 4 = 1,
		// so "GamePlay1" is requested and 6 is saved.
		int adsCount=PlayerPrefs.GetInt("Ads");
		if (adsCount%4==0) {
			GssAdSdk.MelrovikAds.getInterestitial("GamePlay", "pictureZone");
			Debug.Log ("CB Interstitial");
			adsCount++;
			PlayerPrefs.SetInt("Ads",adsCount);
		}
		else if (adsCount%4==1) {
			GssAdSdk.MelrovikAds.getInterestitial("GamePlay1", "pictureZone");
			Debug.Log ("HZ Interstitial");
			adsCount++;
			PlayerPrefs.SetInt("Ads",adsCount);
		}
		else if (adsCount%4==2) {
			GssAdSdk.MelrovikAds.getInterestitial("GamePlay2", "pictureZone");
			
			Debug.Log ("Admob Interstitial");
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
