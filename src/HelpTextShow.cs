using UnityEngine;

/// <summary>
/// Shows its sprite whenever the right-swipe prompt is active.
/// </summary>
public class HelpTextShow : MonoBehaviour {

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
	}
}
