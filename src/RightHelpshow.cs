using UnityEngine;

/// <summary>
/// Right-swipe tutorial prompt; hidden until isRightClick is set and removed once RightBox is saved
/// as 1.
/// </summary>
public class RightHelpshow : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(HelpScripts.isRightClick == false)
		{
			gameObject.GetComponent<UISprite>().enabled = false;
		}
		else
		{
			gameObject.GetComponent<UISprite>().enabled = true;
		}
		if(PlayerPrefs.GetInt("RightBox") == 1)
		{
			gameObject.SetActive(false);
		}
	}
}
