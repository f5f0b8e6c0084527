/*
 * Trigger zone that, on first contact with the Player-tagged collider, pauses time and raises the
 * HelpScripts air, left and right prompt flags, until the saved AirBox value becomes 1.
 */
using UnityEngine;

public class AirHelpShow : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(PlayerPrefs.GetInt("AirBox") == 1)
		{
			gameObject.SetActive(false);
		}
	}
	void OnTriggerEnter(Collider UpBox)
	{
		if(PlayerPrefs.GetInt("AirBox") != 1)
		{
			if(UpBox.gameObject.tag == "Player")
			{
				PlayerPrefs.SetInt("LeftBox",0);
				PlayerPrefs.SetInt("RightBox",0);
				HelpScripts.IsAirHelpClick = true;
				HelpScripts.isLeftClick = true;
				HelpScripts.isRightClick = true;
				Time.timeScale = 0f;
			}
		}
	}

}
