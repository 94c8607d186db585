/*
 * Shows the objective panel with boost hidden at start; ok swaps the panel for the HUD, main
 * camera, controls and boost.
 */
using UnityEngine;

public class Level1Starting : MonoBehaviour {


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


	}
}
