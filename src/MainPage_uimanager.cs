/*
 * Opens and closes the About page and routes the Escape key into the exit dialog, driven by static
 * flags that MainPageButtonClick sets. Both About coroutines scale the page over one second but
 * change their flags after 0.3 seconds. IsClickaboutpageon blocks closing until the open has set
 * it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MainPage_uimanager : MonoBehaviour 
{

    public GameObject AboutPage;
    public static bool IsAboutButtonCall ,IsAboutButtonCCallBack,IsClickaboutpageon;
    
	// Use this for initialization
	void Start () {
        IsAboutButtonCall = false;
        
    }
	
	// Update is called once per frame
	void Update () {
        if (IsAboutButtonCall)
        {
            StartCoroutine(AboutPageCall());
            IsAboutButtonCall = false;
        }

        if (IsAboutButtonCCallBack)
        {
            StartCoroutine(AboutPageCallBack());
            IsAboutButtonCCallBack = false;
        }
        // Escape takes the same lock-and-request path as the Exit button, so it is ignored while
        // any dialog holds the main page lock.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (!Transbackgrounds.IsTransBackgroundShowMainpage)
            {
                Transbackgrounds.IsTransBackgroundShowMainpage = true;
            MainPageButtonClick.IsExitCallDown = true;
            }
        }
    }
    IEnumerator AboutPageCall()
    {
        Transbackgrounds.IsTransBackgroundShowMainpage = true;
        yield return new WaitForSeconds(0);
        iTween.ScaleTo(AboutPage, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(0.3f);
        IsClickaboutpageon = true; 
    }
    IEnumerator AboutPageCallBack()
    {
        // Cleared first, so a second close tap cannot start another close animation.
        IsClickaboutpageon = false;
        yield return new WaitForSeconds(0);
        iTween.ScaleTo(AboutPage, iTween.Hash("scale", new Vector3(0f, 0f, 0f), "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(0.3f);
        Transbackgrounds.IsTransBackgroundShowMainpage = false;
        IsClickaboutpageon = false;
    }
}
