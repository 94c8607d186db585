/*
 * Follows the same start flow as level 1: ok swaps the objective panel for the HUD, main camera,
 * controls and boost, and also hides suspect and shows suspect3.
 */
using UnityEngine;

public class Level2Starting : MonoBehaviour {

	public GameObject gunfire;
	public GameObject suspect;
	public GameObject suspect2;
	public GameObject suspect3;
	public GameObject canVas;
	public GameObject buttons;
	public GameObject MainCam;
	public GameObject dummyCAm;
	public GameObject objectiveCanvas;
	public GameObject boost;
	public GameObject sound;
	
	int counter =0;
	
	// Use this for initialization
	void Start () {
		objectiveCanvas.SetActive (true);
		boost.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {

	}
	public void ok(){
		canVas.SetActive (true);
		MainCam.SetActive (true);
		buttons.SetActive(true);
		boost.SetActive(true);
		objectiveCanvas.SetActive (false);
		suspect.SetActive (false);
		suspect3.SetActive (true);

	}
}
