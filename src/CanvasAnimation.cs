/*
 * Switches a canvas Animator between its in and out states by setting two bool parameters, and
 * shows whichever of two objects matches the current state. Every time the object is enabled it
 * plays the out state, unless the stored Tutorial value is 4. The two done callbacks only set
 * private flags.
 */
using UnityEngine;

public class CanvasAnimation : MonoBehaviour {

    public GameObject comeOut;
    public GameObject comeIn;
    
    private bool animationInDone;
    private bool animationOutDone;

	// Use this for initialization
    void OnEnable()
    {

        // GetInt returns 0 for a missing key, so a fresh install plays the out state.
        if (PlayerPrefs.GetInt("Tutorial") != 4)
        {

            playAnimationOut();
        }
    }
	
	// Update is called once per frame
	void Update () 
    {
	
	}

   

    public void comeOutAnimationDone()
    {
        animationInDone = true;
    }

    public void comeInAnimationDone()
    {
        animationOutDone = true;
    
    }


   /// <summary>
   /// Both bools are set together so that only one state parameter is true at a time.
   /// </summary>
   public void playAnimationIn()
    {
        GetComponent<Animator>().SetBool("in", true);
        GetComponent<Animator>().SetBool("out", false);
        comeOut.SetActive(true);
        comeIn.SetActive(false);
        
           

        

    }

   public void playAnimationOut()
    {

        GetComponent<Animator>().SetBool("in", false);
        GetComponent<Animator>().SetBool("out", true);
        comeOut.SetActive(false);
        comeIn.SetActive(true);
        


    
    }
}
