/*
 * Watches for leaving the collider named Road. Exiting starts a 2.5 s timer, and re-entering
 * cancels it. If the object is still off the road when the timer ends, the controls are hidden,
 * the game over dialog is shown and the Bus is frozen.
 */
using UnityEngine;
using System.Collections;

public class DestroyOnDrop : MonoBehaviour
{

    private bool Blast;
    public GameObject DeathSound;
    public GameObject gameOverDialog;
    GameObject bus;
    public GameObject[] Control;
	void Start ()
    {
        
	}
	
	void Update ()
    {
        

	}

    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.name == "Road")
        {
            
            Blast = false;
            // Cancels a pending Timer and any ShowGameOverDialog that has already started.
            StopAllCoroutines();
            Debug.Log("Entered");
          
           

        }
      

       

    }

    void OnTriggerExit(Collider other)
    {

        if (other.gameObject.name == "Road")
        {
            Blast = true;
            // Started by name, which is the form that string-based StopCoroutine can match.
            StartCoroutine("Timer");
            Debug.Log("Exited");
        }
        
      
    }

    IEnumerator Timer()
    {
        yield return new WaitForSeconds(2.5f);



        if (Blast)
        {

            // Find needs an active object named exactly Bus. The result is used in
            // ShowGameOverDialog.
            bus = GameObject.Find("Bus");
            
            StartCoroutine(ShowGameOverDialog(4.0f));
        }
        else
        {
            StopCoroutine("Timer");
        }

    }

    IEnumerator ShowGameOverDialog(float delay)
    {
        // Waits 0.1 s, shows the dialog, then makes the bus kinematic so physics no longer moves
        // it.
        yield return new WaitForSeconds(0.1f);
        DisplayGameOver();
        bus.GetComponent<Rigidbody>().isKinematic = true;
     
     
   
    }

    public void DisplayGameOver()
    {
        // Disables every control object before the dialog is activated.
        for(int i=0;i<Control.Length;i++)
        {
            Control[i].SetActive(false);

        }
      
        gameOverDialog.SetActive(true);

    }
}
