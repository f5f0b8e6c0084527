using UnityEngine;

/// <summary>
/// Disconnect button, shown and tappable only while connected.
/// </summary>
public class Fbdisconnectshow : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(FbScript.isFbConnected == true)
		{
			GetComponent<UISprite>().enabled = true;
			GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			GetComponent<UISprite>().enabled = false;
			GetComponent<BoxCollider>().enabled = false;
		}
	}
}
