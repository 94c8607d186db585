/*
 * The first time the player's root object enters this trigger, it plays a sniff animation with
 * sound, then reveals the second suspect and a clue message. After that it hides the clue markers
 * and shows the runner pointer.
 */
using UnityEngine;
using System.Collections;

public class HideClue : MonoBehaviour {

	public GameObject clue;
	public GameObject cluePointer;
	public GameObject runnerPointer;
	public GameObject clueText;
	public GameObject suspect2;
	public GameObject player;
	public GameObject buttons;
	public GameObject sounds;
	int counter = 0;

	// Use this for initialization
	void Start () {
		suspect2.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	}


	void OnTriggerEnter(Collider col){

		if (col.transform.root.tag == "Player" && counter==0) {

			StartCoroutine(giveClueForSniff());
			// The counter lets the sequence run once; later entries are ignored.
			counter ++;
		}
	}
	
	IEnumerator giveClueForSniff()
	{
		buttons.SetActive(false);
		player.animation.Play ("Sniff");
		sounds.SetActive (true);
		yield return new WaitForSeconds (player.animation ["Sniff"].length);
		sounds.SetActive (false);
		suspect2.SetActive (true);
		player.animation.Play ("idle");
		clueText.SetActive (true);
		yield return new WaitForSeconds (2f);
		clueText.SetActive (false);
		buttons.SetActive(true);
		clue.SetActive (false);
		cluePointer.SetActive (false);
		runnerPointer.SetActive (true);

	}
}
