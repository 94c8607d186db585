/*
 * Starts on a cutscene camera with the HUD hidden. A trigger entry makes the suspect fire and then
 * run at speed 12. When doneAnimating sets doneAni, the next Update switches to the main camera
 * and HUD.
 */
using UnityEngine;
using System.Collections;

public class Level2Start : MonoBehaviour {

	public GameObject suspect;
	public GameObject canVas;
	public GameObject buttons;
	public GameObject mainCam;
	public GameObject dummyCam;
	public GameObject suspect2;
	public bool doneAni;
	public GameObject fireParticle;

	// Use this for initialization
	void Start () {
		canVas.SetActive (false);
		buttons.SetActive (false);
		mainCam.SetActive (false);
		fireParticle.SetActive (false);
		dummyCam.SetActive (true);
		fireParticle.SetActive (false);
	}


	// Update is called once per frame
	void Update () {
		// The flag is cleared after one pass, so the switch happens once per doneAnimating call.
		if (doneAni) {
			canVas.SetActive (true);
			buttons.SetActive (true);
			mainCam.SetActive (true);
			dummyCam.SetActive (false);
			fireParticle.SetActive (false);
			suspect.GetComponent<LODGroup>().enabled =false;
			StartCoroutine(MissionObjective());
			doneAni = false;
		}

	}


	void OnTriggerEnter(Collider col)
	{ 
		 // This trigger checks no tag, so any entering collider starts the firing sequence, and
		 // each entry starts it again.
		 StartCoroutine(waitTillFire());
	}

	IEnumerator waitTillFire()
	{


		suspect.animation.Play ("Gun Fire");
		fireParticle.SetActive (true);
		yield return new WaitForSeconds (suspect.animation["Gun Fire"].length);
		fireParticle.SetActive (false);
		yield return new WaitForSeconds(3.5f);
		fireParticle.SetActive (false);
		suspect.animation.Play ("female run");
		suspect.GetComponent<hoMove> ().speed = 12f;

	}

	IEnumerator MissionObjective()
	{
		yield return new WaitForSeconds (2f);
	}

	void doneAnimating()
	{
		doneAni = true;
	}
}
