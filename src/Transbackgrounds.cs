using UnityEngine;

/// <summary>
/// Main-page dim background, shown while an overlay (settings, about, exit) is up; the flag also
/// blocks the main-page buttons.
/// </summary>
public class Transbackgrounds : MonoBehaviour {

	public static bool IsTransBackgroundShowMainpage;

	void Start () {
		IsTransBackgroundShowMainpage = false;
	}

	void Update () {
		GetComponent<UISprite>().enabled = IsTransBackgroundShowMainpage;
		GetComponent<BoxCollider>().enabled = IsTransBackgroundShowMainpage;
	}
}
