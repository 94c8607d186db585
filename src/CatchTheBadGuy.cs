/*
 * Trigger that ends a chase. When a collider whose root is tagged Player enters, controls and the
 * HUD are hidden and a coroutine plays the catch sequence. The sequence switches to the caught
 * camera, stops the suspect's mover, snaps the player onto the suspect and plays a howl, then
 * shows the completion canvas. Finishing certain scenes stores an unlock string for the next
 * level. A collider tagged ender only hides the controls, the HUD and the main camera.
 */
using UnityEngine;
using System.Collections;

public class CatchTheBadGuy : MonoBehaviour {

    public GameObject player;
    public GameObject controls;
    public GameObject canVas;
    public GameObject canVasComplete;
    public GameObject canvasfalse;
    public GameObject canVasboost;
    public GameObject suspect;
    public GameObject caughtCam;
    public GameObject mainCam;
    public GameObject dogHowl;
    void Start()
    {
        
        controls.SetActive(true);
        caughtCam.SetActive(false);
        canVasComplete.SetActive(false);
    }
	// Update is called once per frame
	void Update () 
    {
	
	}

    void OnTriggerEnter(Collider col) 
    {
        // Checks the root's tag, so a child collider of the player also triggers the catch.
        if (col.transform.root.tag == "Player")
        {
            controls.SetActive(false);
            canVas.SetActive(false);
            player.animation.Play("Claw");
            StartCoroutine(dropDown());
           
        
        }
        if (col.tag == "ender") 
        {
            controls.SetActive(false);
            canVas.SetActive(false);
            mainCam.SetActive(false);
        }
       

    }

    IEnumerator dropDown()
    {
        suspect.animation.Play("trip");
        caughtCam.SetActive(true);
        mainCam.SetActive(false);
        // After 0.35 s of the trip clip, the suspect's mover is stopped and the pose switches to
        // lying down.
        yield return new WaitForSeconds(0.35f);
        suspect.GetComponent<hoMove>().Stop();
        suspect.animation.Play("stay down");
        player.transform.position = new Vector3(suspect.transform.position.x, suspect.transform.position.y, suspect.transform.position.z);
        player.animation.Play("Howl");
        dogHowl.SetActive(true);
        // Waits the length of the howl clip plus 1 s. For example, a 2 s clip gives a 3 s wait
        // before the completion canvas appears.
        yield return new WaitForSeconds(player.animation["Howl"].length+1f);
        canVasComplete.SetActive(true);
        canVasboost.SetActive(false);
        canvasfalse.SetActive(false);
        // Scene names are compared exactly and case matters. Only these four names write an
        // unlock.
        if (Application.loadedLevelName == "Level 1")
        {
            PlayerPrefs.SetString("Level_2_Unlocked", "true");
        }
        if (Application.loadedLevelName == "Level 5")
        {
            PlayerPrefs.SetString("Level_6_Unlocked", "true");
        }
        if (Application.loadedLevelName == "Level 3")
        {
            PlayerPrefs.SetString("Level_4_Unlocked", "true");
        }
        if (Application.loadedLevelName == "Level 4")
        {
            PlayerPrefs.SetString("Level_5_Unlocked", "true");
        }

    }
	
	
		
    
}
