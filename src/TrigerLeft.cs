using UnityEngine;

/// <summary>
/// Left-swipe tutorial trigger; unlike the others it fires when the player leaves the volume.
/// </summary>
public class Trigerleft : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(PlayerPrefs.GetInt("LeftBox") == 1)
		{
			gameObject.SetActive(false);
		}
	}
	void OnTriggerExit(Collider LeftBox)
	{
		if(PlayerPrefs.GetInt("LeftBox") != 1)
		{
			if(LeftBox.gameObject.tag == "Player")
			{
				HelpScripts.isLeftClick = true;
				Time.timeScale = 0f;
			}
		}
	}
}
