using UnityEngine;

/// <summary>
/// Down-swipe tutorial prompt, visible while isDownClick is set and removed once DownBox is saved
/// as 1.
/// </summary>
public class Downhelpshow : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(HelpScripts.isDownClick == false)
		{
			gameObject.GetComponent<UISprite>().enabled = false;
		}
		else
		{
			gameObject.GetComponent<UISprite>().enabled = true;
		}
		if(PlayerPrefs.GetInt("DownBox") == 1)
		{
			gameObject.SetActive(false);
		}
	}
}
