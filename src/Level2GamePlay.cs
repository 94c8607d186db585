/*
 * Keeps the suspect idle with hoMove disabled until the player enters the sphere trigger. Then,
 * during a 3-second runner-camera shot, the suspect runs with hoMove enabled, before the main
 * camera and HUD return.
 */
using UnityEngine;
using System.Collections;

public class Level2GamePlay : MonoBehaviour
{
	
	public GameObject suspect;
	public GameObject runnerCam,mainCam;
	public GameObject canVas,buTTons;
	
	// Use this for initialization
	void Start ()
	{
		suspect.animation.Play ("female idle");

		if (suspect.activeSelf) {
			suspect.GetComponent<hoMove> ().enabled = false;
				}
				
	}
	
	// Update is called once per frame
	void Update ()
	{	
		
		
	}
	
	void OnTriggerEnter (Collider col)
	{
		if (col.transform.root.tag == "Player") {
			StartCoroutine (RunnerCam ());
            // Disabling the sphere collider stops a second entry from restarting the shot.
            GetComponent<SphereCollider>().enabled=false;
		}
		
	}
	
	IEnumerator RunnerCam ()
	{
		runnerCam.SetActive (true);
		canVas.SetActive (false);
		buTTons.SetActive (false);	
		mainCam.SetActive (false);
		suspect.animation.Play ("female run");
		suspect.GetComponent<hoMove> ().enabled = true;
		yield return new WaitForSeconds (3f);
		runnerCam.SetActive (false);
		mainCam.SetActive (true);
		canVas.SetActive (true);
		buTTons.SetActive (true);
		
		
	}
}
