/*
 * On the player's first entry, it hides the controls, plays the claw and trip animations and stops
 * the suspect's hoMove. It then moves the player onto the suspect, plays a howl and shows the
 * objective-complete panel.
 */
using UnityEngine;
using System.Collections;

public class Level2TakeDown : MonoBehaviour {

	public GameObject player;
	public GameObject suspect;
	public GameObject runnerCam;
	public GameObject canVas;
	public GameObject buTTon;
	public GameObject objectiveComplete;
	public GameObject objectivefail;
	public GameObject pauseButton;
	public GameObject mainCam;
	public bool caught;

	public GameObject dogHowl;
	// Use this for initialization
	void Start () {
		runnerCam.SetActive (false);
	}
	void OnTriggerEnter(Collider col){
		// caught is set before the coroutine starts, so later entries during the sequence do not
		// restart it.
		if (col.transform.root.tag == "Player" && !caught) {
			caught = true;
			buTTon.SetActive(false);
			canVas.SetActive(false);
			player.animation.Play("Claw");
			StartCoroutine(StopTheifCaught());

		}


	}
	IEnumerator StopTheifCaught(){


		suspect.animation.Play ("trip");
		mainCam.SetActive(false);
		runnerCam.SetActive (true);
		yield return new WaitForSeconds(.35f);
		suspect.animation.Play ("stay down");
		canVas.SetActive (false);
		buTTon.SetActive (false);
		suspect.GetComponent<hoMove> ().Stop ();

		player.transform.position = new Vector3(suspect.transform.position.x,suspect.transform.position.y,suspect.transform.position.z);
		player.animation.Play("Howl");
		dogHowl.SetActive (true);
		yield return new WaitForSeconds (player.animation ["Howl"].length);
		pauseButton.SetActive (false);
		objectiveComplete.SetActive (true);
		objectivefail.SetActive(false);
		// Sets level 3's unlock flag, which LevelSelection reads, only when this scene is named
		// "Level 2".
		if (Application.loadedLevelName == "Level 2") {
			PlayerPrefs.SetString("Level_3_Unlocked","true");
				}

	}
}
