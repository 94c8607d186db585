/*
 * Opens on a cutscene camera with the HUD hidden. Any trigger entry plays the bark and makes the
 * suspect run; five seconds later the main camera, pause, boost and controls appear.
 */
using UnityEngine;
using System.Collections;

public class Level3Start : MonoBehaviour {

	public GameObject pauseObject;
	public GameObject boostObject;
	public GameObject buttonsObject;
	public GameObject dummyCam;
	public GameObject MainCam;
	public GameObject suspect;
	public GameObject policeBark;
	public bool policeWatching;
	int counter;
	// Use this for initialization
	void Start () {
		pauseObject.SetActive (false);
		boostObject.SetActive (false);
		buttonsObject.SetActive (false);
		dummyCam.SetActive (true);
		MainCam.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {

		if (policeWatching) {
			suspect.animation.Play("backpack run");
			policeWatching=false;
			// At 2, Update starts the camera change once, and incrementing to 3 stops later frames
			// from starting it again.
			counter = 2;
				}
		
		if (counter == 2) {
			StartCoroutine(changeCam());

			counter ++;
				}
	}




	void OnTriggerEnter(Collider col){
		policeBark.SetActive (true);
		policeWatching = true;
	}
	
	IEnumerator changeCam(){
		yield return new WaitForSeconds (5f);
		dummyCam.SetActive (false);
		MainCam.SetActive (true);
		pauseObject.SetActive (true);
		boostObject.SetActive (true);
		buttonsObject.SetActive (true);
	}



}
