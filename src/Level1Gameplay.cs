/*
 * When the player enters, it shows the runner camera with the HUD hidden for 3.5 seconds. It then
 * restores the HUD, shows the boost canvas and disables its own collider so it cannot fire again.
 */
using UnityEngine;
using System.Collections;

public class Level1Gameplay : MonoBehaviour {


	public GameObject runner;
	public GameObject runnerCam;
	public GameObject caughtCam;
	public GameObject canVas;
	public GameObject buttons;
	public GameObject canVasboost;
	public GameObject arrowRunner;
	public GameObject hideThings;

	// Use this for initialization
	void Start () {
	
		runner.animation.Play ("backpack idle");
		runnerCam.SetActive (false);
		caughtCam.SetActive (false);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider col){
		// Only objects whose root is tagged "Player" start this shot.
		if (col.transform.root.tag == "Player") {
			runnerCam.SetActive (true);
			StartCoroutine(StopRunnerCam());
		}

	}

	IEnumerator StopRunnerCam(){

		canVas.SetActive (false);
		buttons.SetActive (false);
		yield return new WaitForSeconds(3.5f);
		runnerCam.SetActive (false);
		canVas.SetActive (true);
		canVasboost.SetActive(true);
		buttons.SetActive (true);
		gameObject.collider.enabled=false;
	}
}
