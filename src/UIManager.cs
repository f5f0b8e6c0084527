/*
 * Runs the in-game pause dialog and the start tap, each triggered by a static flag that Update
 * consumes and clears so its coroutine starts once. Opening animates the panel and its Home,
 * Continue and Retry buttons in, then sets IsPauseClickOnOff and freezes time. Closing restores
 * time first, shrinks everything and then acts on ButtonState_Check.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class UIManager : MonoBehaviour
{

    public GameObject PauseDilogs;
    public GameObject PauseHome;
    public GameObject PauseRetry;
    public GameObject PauseContinue;

    /// <summary>
    /// IsPauseClickOnOff marks the dialog as fully open: it becomes true only after the open
    /// animation ends and false shortly after a close starts.
    /// </summary>
    public static bool IsTapStart,IsPauseClick, IsPauseBackCall, IsPauseClickOnOff;
    /// <summary>
    /// 0 means no choice; 1 loads the main menu, 2 reloads gameplay and 3 only resumes.
    /// </summary>
    public static int ButtonState_Check;

    // Use this for initialization
    void Start () {
        ButtonState_Check = 0;
        IsPauseClickOnOff = false;
        IsPauseBackCall = false;
        IsPauseClick = false;
        IsTapStart = false;
        StartCoroutine(MenuButtonsUP());
    }
	
	// Update is called once per frame
	void Update () {
        if (IsTapStart)
        {
            StartCoroutine(MenuButtonsDown());
            IsTapStart = false;
        }
        if (IsPauseClick)
        {
            StartCoroutine(PauseDilogClick());
            IsPauseClick = false;
        }
        if (IsPauseBackCall)
        {
            StartCoroutine(PauseDilogBack());
            IsPauseBackCall = false;
        }
    }
    IEnumerator PauseDilogClick()
    {
        TransBackground.IsTransBackgroundShow = false;
        // The zero-second wait defers the panel tween to a later frame.
        yield return new WaitForSeconds(0);
        iTween.ScaleTo(PauseDilogs, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.3f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(PauseHome, iTween.Hash("scale", new Vector3(3f, 3f, 3f), "time", 0f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.1f);
        iTween.ScaleTo(PauseHome, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(0.4f);
        iTween.ScaleTo(PauseContinue, iTween.Hash("scale", new Vector3(3f, 3f, 3f), "time", 0f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.1f);
        iTween.ScaleTo(PauseContinue, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(0.4f);
        iTween.ScaleTo(PauseRetry, iTween.Hash("scale", new Vector3(3f, 3f, 3f), "time", 0f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.1f);
        iTween.ScaleTo(PauseRetry, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(0.6f);
        IsPauseClickOnOff = true;
        // Time is frozen only at the end, because WaitForSeconds counts scaled time and the waits
        // above would never finish with a time scale of 0.
        Time.timeScale = 0f;
    }
    IEnumerator PauseDilogBack()
    {
        // Time is restored before any wait, because scaled-time waits do not advance while
        // timeScale is 0; the 0.02-second wait then lets a frame pass before IsPauseClickOnOff is
        // cleared.
        Time.timeScale = 1f;
        yield return new WaitForSeconds(0.02f);
        IsPauseClickOnOff = false;
        iTween.ScaleTo(PauseHome, iTween.Hash("scale", new Vector3(0f, 0f, 0f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
        iTween.ScaleTo(PauseContinue, iTween.Hash("scale", new Vector3(0f, 0f, 0f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
        iTween.ScaleTo(PauseRetry, iTween.Hash("scale", new Vector3(0f, 0f, 0f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(PauseDilogs, iTween.Hash("scale", new Vector3(0f, 0f, 0f), "time", 0.8f, "easetype", iTween.EaseType.easeOutBack));
        yield return new WaitForSeconds(0.8f);
        // The overlay flag is restored, and the chosen action runs, only after the 0.5- and
        // 0.8-second shrinks: 0.02 + 0.5 + 0.8 = 1.32 seconds after the close began.
        TransBackground.IsTransBackgroundShow = true;
        if (ButtonState_Check == 1)
        {
            // LoadScene takes effect after the current frame, so the resets on the following lines
            // still run.
            Replaybuttons.isPausebuttonClick = false;
            SceneManager.LoadScene("MainPage");
            ButtonState_Check = 0;
        }
        else if (ButtonState_Check == 2)
        {
            Controller.IsGamePaused = false;
            SceneManager.LoadScene("GamePlay");
            ButtonState_Check = 0;
            Replaybuttons.isPausebuttonClick = false;
        }
        else if (ButtonState_Check == 3)
        {
            ButtonState_Check = 0;
            Controller.IsGamePaused = false;
            Replaybuttons.isPausebuttonClick = false;
        }
    }
    IEnumerator MenuButtonsUP()
    {
        yield return new WaitForSeconds(0.1f);
    }
    IEnumerator MenuButtonsDown()
    {
        yield return new WaitForSeconds(0.2f);
        // The start tap waits 0.2 seconds, then tells playermove to start and sets the player
        // animator's integer parameter to 1.
        playermove.IsClickOnStart = true;
        PlayerActivity.PlayerAnimation.SetInteger("LadyGaga", 1);
    }
}
