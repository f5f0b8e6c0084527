/*
 * When this object starts, pops in the About, privacy and Exit buttons in turn: each snaps to 1.5
 * scale, then bounces back to 1 over 0.3 seconds, with 0.1-second gaps between steps.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ExitBackDilogs : MonoBehaviour {
    public GameObject About, PrivecyPolicy, Exit;
	// Use this for initialization
	void Start () {
        StartCoroutine(SettingButtonsShow());
    }	
	
    IEnumerator SettingButtonsShow()
    {
        // With this 0.2-second lead and five 0.1-second gaps, the last bounce starts 0.2 + 5 × 0.1
        // = 0.7 seconds after Start.
        yield return new WaitForSeconds(0.2f);

        // A zero-time tween sets the enlarged size, so the following tween bounces down from 1.5.
        iTween.ScaleTo(About, iTween.Hash("scale", new Vector3(1.5f, 1.5f, 1.5f), "time", 0f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.1f);
        iTween.ScaleTo(About, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.3f, "easetype", iTween.EaseType.easeOutBounce));

        yield return new WaitForSeconds(0.1f);
        iTween.ScaleTo(PrivecyPolicy, iTween.Hash("scale", new Vector3(1.5f, 1.5f, 1.5f), "time", 0f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.1f);
        iTween.ScaleTo(PrivecyPolicy, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.3f, "easetype", iTween.EaseType.easeOutBounce));

        yield return new WaitForSeconds(0.1f);
        iTween.ScaleTo(Exit, iTween.Hash("scale", new Vector3(1.5f, 1.5f, 1.5f), "time", 0f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.1f);
        iTween.ScaleTo(Exit, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.3f, "easetype", iTween.EaseType.easeOutBounce));
    }
}
