/*
 * Drives a boost meter held in an Image fill amount. While boost is requested and the button is
 * interactable, the fill drains and the player moves and animates faster. Otherwise the fill
 * refills slowly at normal speed. When the meter reaches empty, boosting stops and the button is
 * disabled, and the button is enabled again only when the meter is full. A coroutine started in
 * Start also switches a bark sound object on and off for as long as the object lives.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class BoostUp : MonoBehaviour {

    public Image boost;
    public GameObject booster;
    public GameObject joyStick;
    public GameObject playerObject;
    public GameObject dogBarkSound;

    public bool nosPressed;
    public bool dogBar=false;
    void Start()
    {
        StartCoroutine(dogSound());
    }
	// Update is called once per frame
	void Update () 
    {
        if (nosPressed && booster.GetComponent<Button>().interactable==true)
        {
            // Draining 0.01 per frame empties a full meter in about 100 frames. The matching 0.001
            // refill below takes about 1000 frames.
            boost.GetComponent<Image>().fillAmount = boost.GetComponent<Image>().fillAmount - 0.01f;
            joyStick.GetComponent<PlayerJoyStick>().playerSpeed = 6f;
            playerObject.animation["run"].speed = 2;
            playerObject.animation["Run 2"].speed = 2;
            playerObject.animation["walk"].speed = 2;
            playerObject.animation["walk2"].speed = 2;
           
        }
        // Runs on every frame that is neither boosting nor full, so it also resets the speed to
        // 4.5 and all four clip speeds to 1.
        if (boost.GetComponent<Image>().fillAmount < 1 && nosPressed == false) 
        {
            boost.GetComponent<Image>().fillAmount = boost.GetComponent<Image>().fillAmount + 0.001f;
            joyStick.GetComponent<PlayerJoyStick>().playerSpeed = 4.5f;
            playerObject.animation["run"].speed = 1;
            playerObject.animation["Run 2"].speed = 1;
            playerObject.animation["walk"].speed = 1;
            playerObject.animation["walk2"].speed = 1;
        }
        // Image clamps fillAmount to the range 0 to 1, which lets these exact comparisons with 0
        // and 1 be reached.
        if(boost.GetComponent<Image>().fillAmount==0)
        {
            nos2();
            booster.GetComponent<Button>().interactable=false;
            
        }
        if (boost.GetComponent<Image>().fillAmount == 1) 
        {
            booster.GetComponent<Button>().interactable = true;
        }
       
	}

    /// <summary>
    /// Only sets the flag, and Update does the draining. A press is ignored while the button is
    /// disabled.
    /// </summary>
    public void nos()
    {
        if (booster.GetComponent<Button>().interactable == true)
        {
            
            nosPressed = true;
        }
    }

    public void nos2()
    {
        nosPressed = false;
    }

    /// <summary>
    /// Each loop takes 26.5 s: it waits 25.5 s, then keeps the sound object active for 1 s.
    /// </summary>
    IEnumerator dogSound()
    {
        
        while (true)
        {
            yield return new WaitForSeconds(25.5f);

            dogBarkSound.SetActive(true);
            yield return new WaitForSeconds(1f);
            dogBarkSound.SetActive(false);
        }


    }
}
