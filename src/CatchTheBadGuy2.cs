/*
 * Runs the same catch flow for a suspect with backpack animations. A Player-rooted collider hides
 * the controls and the HUD, then a coroutine trips the suspect, switches cameras, stops the mover,
 * snaps the player onto the suspect, howls and shows the completion canvas. The scene name then
 * decides whether to hide the Dog sense object or store an unlock.
 */
using UnityEngine;
using System.Collections;

public class CatchTheBadGuy2 : MonoBehaviour {

    public GameObject player;
    public GameObject controls;
    public GameObject canVas;
    public GameObject canVasComplete;
    public GameObject canVasboost;
    public GameObject suspect;
    public GameObject caughtCam;
    public GameObject dogHowl;
    public GameObject mainCam;
    void Start()
    {
        
        controls.SetActive(true);
        caughtCam.SetActive(false);
        canVasComplete.SetActive(false);
    }
    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider col)
    {
        if (col.transform.root.tag == "Player")
        {
            controls.SetActive(false);
            canVas.SetActive(false);
            player.animation.Play("Claw");
            StartCoroutine(dropDown());


        }


    }

    IEnumerator dropDown()
    {
        // The main camera is turned off before the caught camera is turned on.
        suspect.animation.Play("Backpack Trip");
        mainCam.SetActive(false);
        caughtCam.SetActive(true);
        yield return new WaitForSeconds(0.35f);
        suspect.animation.Play("Backpack Stay Down");
        suspect.GetComponent<hoMove>().Stop();
        player.transform.position = new Vector3(suspect.transform.position.x, suspect.transform.position.y, suspect.transform.position.z);
        player.animation.Play("Howl");
        dogHowl.SetActive(true);
        // Waits the howl clip length plus 1 s before the completion canvas is shown.
        yield return new WaitForSeconds(player.animation["Howl"].length+1f);
        canVasboost.SetActive(false);
        canVasComplete.SetActive(true);
        if (Application.loadedLevelName == "level 6") 
        {
            // GameObject.Find only locates active objects, so Dog sense must exist and be active
            // at this point.
            GameObject.Find("Dog sense").SetActive(false);
        }
        // These names start with a lowercase "level", and the comparison is case-sensitive.
        if (Application.loadedLevelName == "level 3")
        {
            PlayerPrefs.SetString("Level_4_Unlocked", "true");
        }
        if (Application.loadedLevelName == "level 4")
        {
            PlayerPrefs.SetString("Level_5_Unlocked", "true");
        }
    }
}
