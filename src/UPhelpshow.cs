using UnityEngine;

/// <summary>
/// Up-swipe tutorial prompt, shown while isUPClick is set and removed once UPBox is saved as 1.
/// </summary>
public class Uphelpshow : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(HelpScripts.isUPClick == false)
		{
			gameObject.GetComponent<UISprite>().enabled = false;
		}
		else
		{
			gameObject.GetComponent<UISprite>().enabled = true;
		}
		if(PlayerPrefs.GetInt("UPBox") == 1)
		{
			gameObject.SetActive(false);
		}
	}
}
