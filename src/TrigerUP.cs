using UnityEngine;

/// <summary>
/// Up-swipe tutorial trigger: pauses play on the player's first entry until completion is saved.
/// </summary>
public class TrigerUp : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(PlayerPrefs.GetInt("UPBox") == 1)
		{
			gameObject.SetActive(false);
		}
	}
	void OnTriggerEnter(Collider UpBox)
	{
		if(PlayerPrefs.GetInt("UPBox") != 1)
		{
			if(UpBox.gameObject.tag == "Player")
			{
				HelpScripts.isUPClick = true;
				Time.timeScale = 0f;
			}
		}
	}
}
