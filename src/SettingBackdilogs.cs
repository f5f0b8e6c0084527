/*
 * When this object starts, pops in the settings, leaderboard and more apps buttons one after
 * another; each snaps to 1.5 scale and bounces back to 1 over 0.3 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SettingBackdilogs : MonoBehaviour {
    public GameObject SettingButtons, leaderbord, Moreapps;
	// Use this for initialization
	void Start () {
        StartCoroutine(SettingButtonsShow());
    }	
	
    IEnumerator SettingButtonsShow()
    {
        // Starting at 0.2 seconds with 0.1-second gaps, the snaps happen at 0.2, 0.4 and 0.6
        // seconds and the bounces at 0.3, 0.5 and 0.7 seconds.
        yield return new WaitForSeconds(0.2f);

        // A zero-time tween sets the enlarged size, so the next tween has something to bounce down
        // from.
        iTween.ScaleTo(SettingButtons, iTween.Hash("scale", new Vector3(1.5f, 1.5f, 1.5f), "time", 0f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.1f);
        iTween.ScaleTo(SettingButtons, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.3f, "easetype", iTween.EaseType.easeOutBounce));

        yield return new WaitForSeconds(0.1f);
        iTween.ScaleTo(leaderbord, iTween.Hash("scale", new Vector3(1.5f, 1.5f, 1.5f), "time", 0f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.1f);
        iTween.ScaleTo(leaderbord, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.3f, "easetype", iTween.EaseType.easeOutBounce));

        yield return new WaitForSeconds(0.1f);
        iTween.ScaleTo(Moreapps, iTween.Hash("scale", new Vector3(1.5f, 1.5f, 1.5f), "time", 0f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.1f);
        iTween.ScaleTo(Moreapps, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.3f, "easetype", iTween.EaseType.easeOutBounce));
    }
}
