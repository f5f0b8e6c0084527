/*
 * Holds the static flags that show each tutorial prompt and the button handlers that dismiss them.
 * A handler clears its flag, saves its box key as 1 so the matching trigger and prompt deactivate,
 * and sets Time.timeScale back to 1, ending the trigger's pause.
 */
using UnityEngine;

public class HelpScripts : MonoBehaviour {

	public static bool isLeftClick,isRightClick,isUPClick,isDownClick,IsAirHelpClick;
	// Use this for initialization
	void Start () {
		isLeftClick = false;
		isRightClick = false;
		isUPClick = false;
		isDownClick = false;
		IsAirHelpClick = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void isLeftArrow()
	{
		isLeftClick = false;
		PlayerPrefs.SetInt("LeftBox",1);
		Time.timeScale = 1;

	}
	public void isRightArrow()
	{
		isRightClick = false;
		PlayerPrefs.SetInt("RightBox",1);
		Time.timeScale = 1;

	}
	public void isUPArrow()
	{
		isUPClick = false;
		SwipeButtonCheck.isPressUp = true;
		PlayerPrefs.SetInt("UPBox",1);
		Time.timeScale = 1;

	}
	public void isDownArrow()
	{
		PlayerPrefs.SetInt("DownBox",1);
		SwipeButtonCheck.isPressUp = true;
		isDownClick = false;
		Time.timeScale = 1;

	}
	public void isAirHelp()
	{
		// Dismissing the air help also marks the left and right prompts as done.
		IsAirHelpClick = false;
		PlayerPrefs.SetInt("LeftBox",1);
		PlayerPrefs.SetInt("RightBox",1);
		isLeftClick = false;
		isRightClick = false;
		Time.timeScale = 1;
		PlayerPrefs.SetInt("AirBox",1);
	}
}
