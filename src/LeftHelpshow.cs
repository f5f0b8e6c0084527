using UnityEngine;

/// <summary>
/// Left-swipe tutorial prompt; hidden until isLeftClick is set and removed once LeftBox is saved as
/// 1.
/// </summary>
public class LeftHelpshow : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(HelpScripts.isLeftClick == false)
		{
			gameObject.GetComponent<UISprite>().enabled = false;
		}
		else
		{
			gameObject.GetComponent<UISprite>().enabled = true;
		}
		if(PlayerPrefs.GetInt("LeftBox") == 1)
		{
			gameObject.SetActive(false);
		}
		
	}
}
