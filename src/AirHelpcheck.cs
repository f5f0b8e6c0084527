/*
 * Each frame, mirrors HelpScripts.IsAirHelpClick onto this object's sprite and collider and onto
 * the sprites of its first two children, and deactivates the object once the saved AirBox value is
 * 1.
 */
using UnityEngine;

public class AirHelpcheck : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(HelpScripts.IsAirHelpClick == false)
		{
			// Disabling the collider along with the sprite keeps the hidden prompt from receiving
			// taps.
			gameObject.GetComponent<UISprite>().enabled = false;
			gameObject.GetComponent<BoxCollider>().enabled = false;
			gameObject.transform.GetChild(0).gameObject.GetComponent<UISprite>().enabled = false;
			gameObject.transform.GetChild(1).gameObject.GetComponent<UISprite>().enabled = false;
		}
		else
		{
			gameObject.GetComponent<UISprite>().enabled = true;
			gameObject.GetComponent<BoxCollider>().enabled = true;
			gameObject.transform.GetChild(0).gameObject.GetComponent<UISprite>().enabled = true;
			gameObject.transform.GetChild(1).gameObject.GetComponent<UISprite>().enabled = true;
		}
		if(PlayerPrefs.GetInt("AirBox") == 1)
		{
			gameObject.SetActive(false);
		}
	}
}
