using UnityEngine;

/// <summary>
/// Down-swipe tutorial trigger: pauses play once when the player enters, until the prompt is
/// tapped.
/// </summary>
public class TrigerDown : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(PlayerPrefs.GetInt("DownBox") == 1)
		{
			gameObject.SetActive(false);
		}
	}
	void OnTriggerEnter(Collider DownBox)
	{
		if(PlayerPrefs.GetInt("DownBox") != 1)
		{
			if(DownBox.gameObject.tag == "Player")
			{
				HelpScripts.isDownClick = true;
				Time.timeScale = 0f;
			}
		}
	}
}
