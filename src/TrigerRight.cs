using UnityEngine;

/// <summary>
/// Right-swipe tutorial trigger: pauses play on the player's first entry until completion is saved.
/// </summary>
public class TrigerRight : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(PlayerPrefs.GetInt("RightBox") == 1)
		{
			gameObject.SetActive(false);
		}
	}
	void OnTriggerEnter(Collider RightBox)
	{
		if(PlayerPrefs.GetInt("RightBox") != 1)
		{
			if(RightBox.gameObject.tag == "Player")
			{
				HelpScripts.isRightClick = true;
				Time.timeScale = 0f;
			}
		}
	}
}
