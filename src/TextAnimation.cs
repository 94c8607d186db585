/*
 * Typewriter effect: Start moves the label's text into Text and blanks the label, then a coroutine
 * re-adds one character every 0.075 seconds, playing the attached audio each time.
 */
using UnityEngine;
using System.Collections; 
using UnityEngine.UI;
using System.Collections; 
 
public class TextAnimation : MonoBehaviour {
	public string Text;
	public Text MyText;
	
	// Use this for initialization
	void Start () {
		Text = MyText.text;
		MyText.text = string.Empty;
		StartCoroutine (StartTextAnimation());
		audio.volume = 0.1F;
	}

	IEnumerator StartTextAnimation () {
		for(int i=0; i<Text.Length; i++)
		{
			MyText.text += Text[i];
			audio.Play();
			yield return new WaitForSeconds(0.075F);
			
		}
		
	}
	 
	void Update () {
		
	}
}
