/*
 * Toggles between two control layouts, buttons and steering, and swaps the switch button's sprite
 * to match. Start hides the buttons.
 */
using UnityEngine;
using UnityEngine.UI;
public class ControlShiftScript : MonoBehaviour 
{

    public GameObject Buttons;
    public GameObject Steering;
    public Sprite sbuttons;
    public Sprite ssteering;
    public Button sbutton;

	// Use this for initialization
	void Start ()
    {
        Buttons.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
    public void shift() 
    {
        // If neither layout is active, neither branch runs and shift does nothing.
        if (Buttons.activeSelf)
        {
            Buttons.SetActive(false);
            Steering.SetActive(true);
            sbutton.image.overrideSprite = ssteering;
        }
        else if (Steering.activeSelf)
        {
            Buttons.SetActive(true);
            Steering.SetActive(false);
            sbutton.image.overrideSprite = sbuttons;
        }
    }
}
