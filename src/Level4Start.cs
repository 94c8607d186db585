/*
 * Runs the level-4 intro. Awake freezes three runners and the main suspect, hides eight police and
 * the player, and shows the cutscene camera. doneAnimatingHalf sets them running, and
 * doneAnimatingFull hands control to the player.
 */
using UnityEngine;

public class Level4Start : MonoBehaviour {

	public GameObject dummyCam;
	public GameObject mainCam;
	public GameObject buttons;
	public GameObject pause;
	public GameObject boost;
	public GameObject player;
	public GameObject policeSiren;
	public GameObject mainSuspect;
	public GameObject[] others;
	public GameObject[] policeMen;

	bool doneAni;

	void Awake()
	{
		policeSiren.SetActive (false);
		// Fixed counts: others needs at least 3 entries and policeMen at least 8, or indexing
		// throws IndexOutOfRangeException.
		for (int i=0; i<3; i++) {
			others[i].GetComponent<hoMove>().enabled=false;
			others[i].animation.Play("idle");
				}
		mainSuspect.GetComponent<hoMove> ().enabled = false;
		for (int i=0; i<8; i++) {
			policeMen[i] .SetActive (false);
				}
		player.SetActive (false);
		mainSuspect.animation.Play ("backpack idle");
		dummyCam.SetActive (true);
		mainCam.SetActive (false);
		buttons.SetActive (false);
		pause.SetActive (false);
		boost.SetActive (false);
	}
	// Use this for initialization
	void Start () {
	dummyCam.SetActive (true);
		mainCam.SetActive (false);
		buttons.SetActive (false);
		pause.SetActive (false);
		boost.SetActive (false);
		
	}
	
	// Update is called once per frame
	void Update () {
		// Controls are re-hidden every frame until doneAnimatingFull sets doneAni, so anything
		// that shows them earlier is overridden on the next frame.
		if(!doneAni)
		{
			buttons.SetActive(false);
		}
	}
	
	void doneAnimatingFull()
	{
		dummyCam.SetActive (false);
		mainCam.SetActive (true);
		buttons.SetActive (true);
		pause.SetActive (true);
		boost.SetActive (true);
		for (int i=0; i<3; i++) {
			others[i].animation.Play("idle");
				}
		for (int i=0; i<8; i++) {
			policeMen[i] .SetActive (true);
		}
		player.SetActive (true);
		doneAni = true;
	}
	
	void doneAnimatingHalf()
	{
		Debug.Log ("Entered in Animating");
		for (int i=0; i<3; i++) {
			others[i].GetComponent<hoMove>().enabled=true;
			others[i].animation.Play("run");
		}
		mainSuspect.GetComponent<hoMove> ().enabled = true;	
		mainSuspect.animation.Play ("backpack run");
	}

	/// <summary>
	/// Turns on the siren object, which Awake hides.
	/// </summary>
	public void spwanPoliceSound()
	{
		policeSiren.SetActive (true);
	}
}
