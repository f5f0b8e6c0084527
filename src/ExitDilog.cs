/*
 * Animates the exit dialog in and out in response to flags set by MainPageButtonClick, and acts on
 * the button the player chose. Update consumes IsExitCallDown or IsExitCallUp, clearing each
 * before starting its coroutine so a request runs once. Opening scales the page to 1 and bounces
 * the three buttons in, then sets IsExitButtonClickOn so the buttons respond. Closing shrinks
 * everything, clears the main page overlay flag and branches on ExitButtonState.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ExitDilog : MonoBehaviour {

	public GameObject ExitDilogspage,Yes_Button,No_Buttons,Rateit_Buttons;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(MainPageButtonClick.IsExitCallDown)
		{
			MainPageButtonClick.IsExitCallDown = false;
			StartCoroutine(Exit_ButtonsDown());
		}
		if(MainPageButtonClick.IsExitCallUp)
		{
			MainPageButtonClick.IsExitCallUp = false;
			StartCoroutine(Exit_ButtonsUP());
			
		}
	}

	IEnumerator Exit_ButtonsDown()
	{
		yield return new WaitForSeconds(0.1f);
		iTween.ScaleTo(ExitDilogspage, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.3f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.1f);
		// The buttons are first shrunk to 0, so each one can bounce up from nothing in turn.
		iTween.ScaleTo(Yes_Button, iTween.Hash("scale", new Vector3(0f, 0f, 0f), "time", 0.1f, "easetype", iTween.EaseType.easeOutBounce));
        iTween.ScaleTo(Rateit_Buttons, iTween.Hash("scale", new Vector3(0f, 0f, 0f), "time", 0.1f, "easetype", iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(No_Buttons, iTween.Hash("scale", new Vector3(0f, 0f, 0f), "time", 0.1f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.1f);
		iTween.ScaleTo(Yes_Button, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.1f);
        iTween.ScaleTo(Rateit_Buttons, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.1f);
		iTween.ScaleTo(No_Buttons, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
		// The 0.6-second wait lets the last 0.5-second bounce finish before IsExitButtonClickOn
		// lets Yes, No or Rate it respond.
		yield return new WaitForSeconds(0.6f);
		MainPageButtonClick.IsExitButtonClickOn = true;
	}
	IEnumerator Exit_ButtonsUP()
	{
		iTween.ScaleTo(Yes_Button, iTween.Hash("scale", new Vector3(0f, 0f, 0f), "time", 0.3f, "easetype", iTween.EaseType.easeOutBounce));
        iTween.ScaleTo(Rateit_Buttons, iTween.Hash("scale", new Vector3(0f, 0f, 0f), "time", 0.3f, "easetype", iTween.EaseType.easeOutBounce));
        iTween.ScaleTo(No_Buttons, iTween.Hash("scale", new Vector3(0f, 0f, 0f), "time", 0.3f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.4f);
        iTween.ScaleTo(ExitDilogspage, iTween.Hash("scale", new Vector3(0f, 0f, 0f), "time", 0.3f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.3f);
		// Clearing the overlay flag re-enables the main page's guarded buttons and the Escape key.
		Transbackgrounds.IsTransBackgroundShowMainpage = false;
		// State 1 comes from Yes and quits, 2 comes from No and only resets, and 3 comes from Rate
		// it and opens a link; each branch sets the state back to 0.
		if(MainPageButtonClick.ExitButtonState ==1)
		{
			MainPageButtonClick.ExitButtonState = 0;
            Application.Quit();
		}
		else if(MainPageButtonClick.ExitButtonState == 2)
		{
			MainPageButtonClick.ExitButtonState = 0;
		}
		else if(MainPageButtonClick.ExitButtonState == 3)
		{
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.cyratix.templedancer");
            MainPageButtonClick.ExitButtonState = 0;
        }
	}
}
