/*
 * Runs one scripted pass through the game and prints what each step leaves behind. Level 1 opens
 * on the objective, the boost is held and let go, and the suspect is caught. Then the level-select
 * screen reads the unlocks and takes an Escape press. Scene objects, PlayerPrefs and
 * Time.timeScale are static, so each step sees what the last one left until a level load clears
 * the objects. Time passes only inside Play or Host.Frame.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// Plays the host's part that a Unity scene would: it builds a level 1 scene and the level-select
// screen in code, puts the game's scripts on them and plays them frame by frame on the stand-in.
public static class Program
{
	/// <summary>
	/// Steps at 60 frames per second: Play (0.5f) runs 30 frames of 1/60 s, so timers and waits
	/// advance by half a second of scaled time.
	/// </summary>
	static void Play (float seconds)
	{
		for (int frame = 0; frame < seconds * 60; frame++) {
			Host.Frame (1f / 60);
		}
	}

	/// <summary>
	/// Scripts added to an object made with active false get no Awake or OnEnable until SetActive
	/// (true) is called on it.
	/// </summary>
	static GameObject O (string name, bool active = true)
	{
		GameObject o = new GameObject (name);
		o.SetActive (active);
		return o;
	}

	static string Where (GameObject o)
	{
		return o.transform.position.x.ToString ("0.0") + ", " + o.transform.position.y.ToString ("0.0") + ", " + o.transform.position.z.ToString ("0.0");
	}

	public static void Main ()
	{
		Console.WriteLine ("== Level 1");
		Application.LoadLevel ("Level 1");
		PlayerPrefs.SetString ("Objective", "Catch the thief before he gets away");
		GameObject canVas = O ("Canvas", false), buttons = O ("Buttons"), mainCam = O ("Main Camera", false);
		GameObject objective = O ("Objective Canvas", false), boostCanvas = O ("Boost Canvas"), failCanvas = O ("Fail Canvas");
		GameObject caughtCam = O ("Caught Camera"), dogHowl = O ("Howl Sound", false), bark = O ("Bark Sound", false);
		O ("Bus").tag = "Bus";

		// Level Start is active, so Awake and OnEnable run inside AddComponent, before these
		// fields are set; Start waits for the first frame of Play.
		Level1Starting starting = O ("Level Start").AddComponent<Level1Starting> ();
		starting.canVas = canVas;
		starting.buttons = buttons;
		starting.MainCam = mainCam;
		starting.objectiveCanvas = objective;
		starting.boost = boostCanvas;
		Play (0.5f);
		Console.WriteLine ("objective shown: " + objective.activeSelf + ", boost shown: " + boostCanvas.activeSelf);
		starting.ok ();
		Console.WriteLine ("OK pressed: objective shown: " + objective.activeSelf + ", controls shown: " + buttons.activeSelf + ", boost shown: " + boostCanvas.activeSelf);

		GameObject dog = O ("Police Dog");
		dog.tag = "Player";
		// The indexer creates the Howl state, so its length is set before anything plays it.
		dog.AddComponent<Animation> () ["Howl"].length = 2.5f;
		GameObject dogModel = O ("Dog Model");
		dogModel.transform.parent = dog.transform;
		Collider dogBody = dogModel.AddComponent<Collider> ();

		BoostUp boost = boostCanvas.AddComponent<BoostUp> ();
		boost.boost = O ("Boost Meter").AddComponent<Image> ();
		boost.booster = O ("Boost Button").AddComponent<Button> ().gameObject;
		PlayerJoyStick joyStick = O ("Joystick").AddComponent<PlayerJoyStick> ();
		boost.joyStick = joyStick.gameObject;
		boost.playerObject = dog;
		boost.dogBarkSound = bark;
		Play (0.1f);
		boost.nos ();
		// At the drain ControlTests checks, 0.1 per 0.5 s, one second held takes the meter from 1
		// to about 0.80.
		Play (1f);
		Console.WriteLine ("boost held 1 s: meter " + boost.boost.fillAmount.ToString ("0.00") + ", playerSpeed " + joyStick.playerSpeed);
		boost.nos2 ();
		Play (1f);
		Console.WriteLine ("boost let go 1 s: meter " + boost.boost.fillAmount.ToString ("0.00") + ", playerSpeed " + joyStick.playerSpeed);

		GameObject suspect = O ("Suspect");
		suspect.AddComponent<Animation> ();
		hoMove path = suspect.AddComponent<hoMove> ();
		path.speed = 4f;
		path.waypoints = new Vector3[] { new Vector3 (0, 0, 20), new Vector3 (10, 0, 20) };

		GameObject complete = O ("Complete Canvas", false);
		complete.AddComponent<AudioSource> ();
		GameCompleteScript completeScreen = complete.AddComponent<GameCompleteScript> ();
		completeScreen.objText = O ("Objective Text").AddComponent<Text> ();
		completeScreen.xpText = O ("XP Text").AddComponent<Text> ();
		completeScreen.Items = new GameObject[] { O ("Pause Button") };

		// Made inactive so that every catcher field is set before its Awake and OnEnable run at
		// SetActive (true).
		GameObject catchZone = O ("Suspect Catch Zone", false);
		catchZone.AddComponent<SphereCollider> ();
		CatchTheBadGuy catcher = catchZone.AddComponent<CatchTheBadGuy> ();
		catcher.player = dog;
		catcher.controls = buttons;
		catcher.canVas = canVas;
		catcher.canVasComplete = complete;
		catcher.canvasfalse = failCanvas;
		catcher.canVasboost = boostCanvas;
		catcher.suspect = suspect;
		catcher.caughtCam = caughtCam;
		catcher.mainCam = mainCam;
		catcher.dogHowl = dogHowl;
		catchZone.SetActive (true);
		Play (2f);
		Console.WriteLine ("the suspect runs: at " + Where (suspect));

		Console.WriteLine ("the dog reaches the suspect");
		// Both colliders are on active objects, so OnTriggerEnter reaches the zone's scripts with
		// the dog's collider as the argument.
		Host.Enter (catchZone.collider, dogBody);
		Play (0.5f);
		Console.WriteLine ("mover stopped: suspect at " + Where (suspect) + ", dog at " + Where (dog) + ", howling: " + dog.animation.IsPlaying ("Howl"));
		// Together with the 0.5 s above, 4 s pass after the catch, beyond the 0.4 + 1 + 2.2 = 3.6
		// s after which CatchTests sees the complete panel.
		Play (3.5f);
		Console.WriteLine ("complete panel shown: " + complete.activeSelf + ", Level_2_Unlocked: " + PlayerPrefs.GetString ("Level_2_Unlocked"));
		Console.WriteLine ("objective: " + completeScreen.objText.text + ", XP: " + completeScreen.xpText.text + ", time scale: " + Time.timeScale);

		Console.WriteLine ("== Level select");
		// Host.Frame scales each step by Time.timeScale and no level load resets it; at 0, no
		// timed wait would ever end.
		Time.timeScale = 1f;
		// Clears the Level 1 objects and coroutines, while PlayerPrefs such as Level_2_Unlocked
		// stay.
		Application.LoadLevel ("LevelSelection");
		GameObject selectScreen = O ("Level Select", false);
		LevelSelection selection = selectScreen.AddComponent<LevelSelection> ();
		selection.backGround = O ("Background").AddComponent<Image> ();
		selection.level1unlocked = selection.level2unlocked = selection.level3unlocked = O ("Level Image").AddComponent<Image> ();
		selection.level4unlocked = selection.level5unlocked = selection.level6unlocked = selection.level1unlocked;
		GameObject[] locks = { O ("Level 2 Lock"), O ("Level 3 Lock"), O ("Level 4 Lock"), O ("Level 5 Lock"), O ("Level 6 Lock") };
		selection.level2locked = locks [0];
		selection.level3locked = locks [1];
		selection.level4locked = locks [2];
		selection.level5locked = locks [3];
		selection.level6locked = locks [4];
		selectScreen.SetActive (true);
		Play (0.1f);
		foreach (GameObject lockOverlay in locks) {
			Console.WriteLine (lockOverlay.name + (lockOverlay.activeSelf ? ": locked" : ": open"));
		}
		// Escape is down for this one frame only; Host.Frame clears it after the scripts have
		// updated.
		Host.Frame (1f / 60, KeyCode.Escape);
		Console.WriteLine ("Escape pressed: scene " + Application.loadedLevelName);
	}
}
