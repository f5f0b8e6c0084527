using UnityEngine;

/// <summary>
/// Connect button, shown and tappable only while not connected.
/// </summary>
public class Fbconnectshow : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(FbScript.isFbConnected == false)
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
