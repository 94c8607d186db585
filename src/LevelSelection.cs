/*
 * Level menu. It dims the background and level images and hides each lock overlay whose
 * "Level_N_Unlocked" string is "true". Its handlers load each level scene by name, and Escape
 * returns to "main_menu".
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelection : MonoBehaviour {

	public Image backGround, level1unlocked, level2unlocked, level3unlocked, level4unlocked, level5unlocked, level6unlocked;
	public GameObject level2locked, level3locked,level4locked, level5locked, level6locked;
	int levelUnlock = 1;


	void Start () {

		// A zero duration applies the alpha at once, leaving the level images slightly see-through
		// at 0.8.
		backGround.CrossFadeAlpha (0.85f, 0f, false);
		level1unlocked.CrossFadeAlpha (0.8f, 0f, false);
		level2unlocked.CrossFadeAlpha (0.8f, 0f, false);
		level3unlocked.CrossFadeAlpha (0.8f, 0f, false);
		level4unlocked.CrossFadeAlpha (0.8f, 0f, false);
		level5unlocked.CrossFadeAlpha (0.8f, 0f, false);
		level6unlocked.CrossFadeAlpha (0.8f, 0f, false);

		if (PlayerPrefs.GetString ("Level_2_Unlocked") == "true") {
			level2locked.SetActive (false);
			// levelUnlock ends as the highest level whose flag is set, because the checks run from
			// 2 up to 6. With levels 2 and 4 unlocked it becomes 4.
			levelUnlock = 2;
		}
		else
			level2locked.SetActive (true);
		if (PlayerPrefs.GetString ("Level_3_Unlocked") == "true") {
			level3locked.SetActive (false);
			levelUnlock = 3;
		}
		else
			level3locked.SetActive (true);
		if (PlayerPrefs.GetString ("Level_4_Unlocked") == "true") {
			level4locked.SetActive (false);
			levelUnlock = 4;
		}
		else
			level4locked.SetActive (true);
		
		if (PlayerPrefs.GetString ("Level_5_Unlocked") == "true") {
			level5locked.SetActive (false);
			levelUnlock = 5;
		}
		else
			level5locked.SetActive (true);
		
		if (PlayerPrefs.GetString ("Level_6_Unlocked") == "true") {
			level6locked.SetActive (false);
			levelUnlock = 6;
		}
		else
			level6locked.SetActive (true);
	}
	

	void Update () {

		if (Input.GetKeyDown (KeyCode.Escape))
						Application.LoadLevel ("main_menu");
		
		// Only levels 2 and 3 are rechecked each frame, so if either is unlocked while this screen
		// is open, its lock disappears at once.
		if (PlayerPrefs.GetString ("Level_2_Unlocked") == "true")
						level2locked.SetActive (false);
		if (PlayerPrefs.GetString ("Level_3_Unlocked") == "true")
						level3locked.SetActive (false);
		
	}

	public void level1()
	{
		Application.LoadLevel ("level 1");
	}
	public void level2()
	{
		Application.LoadLevel ("level 2");
	}
	public void level3()
	{
		Application.LoadLevel ("level 3");
	}
	public void level4()
	{
		Application.LoadLevel ("level 4");
	}
	public void level5()
	{
		Application.LoadLevel ("level 5");
	}
	public void level6()
	{
		Application.LoadLevel ("level 6");
	}
}
