/*
 * Main menu button handlers that mostly set static flags for other scripts to read, rather than
 * animating anything themselves. Transbackgrounds.IsTransBackgroundShowMainpage acts as a modal
 * lock: most handlers do nothing while it is true, and Settings and Exit set it to claim the
 * screen. The exit answers run only after ExitDilog sets IsExitButtonClickOn. They store the
 * choice in ExitButtonState, and ExitDilog acts on it once its close animation finishes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class MainPageButtonClick : MonoBehaviour 
{        
    /// <summary>
    /// Request flags that the dialog scripts poll and clear each frame.
    /// </summary>
    public static bool IsExitCallDown,IsExitCallUp, IsExitButtonClickOn, IsSettingButtonCall, IsSettingButtonCallUp;
    /// <summary>
    /// 0 means no pending choice; 1, 2 and 3 are set by Yes, No and Rate it.
    /// </summary>
    public static int ExitButtonState;
    /// <summary>
    /// Counters seeded from saved values in Start and raised by one per settings tap while
    /// SettingOperations allows touches.
    /// </summary>
    public static int IsBackMusic_Count, IsSound_Count;
    public static bool IsBackgroundOnOff, isMusicOnOff;

    void Start () {
        IsSettingButtonCallUp = false;
        IsSettingButtonCall = false;
        ExitButtonState = 0;
        IsExitCallDown = false;
        IsExitCallUp = false;
        IsExitButtonClickOn = false;
        IsBackMusic_Count = PlayerPrefs.GetInt("BackgroundMusiconoff");
        IsSound_Count = PlayerPrefs.GetInt("MusicONOFF");
    }	
	void Update () {
    }

    public void IsClickOnPlay()
    {
        if(!Transbackgrounds.IsTransBackgroundShowMainpage)
        {
			PlayerPrefs.SetInt("Continue", 0);
            SceneManager.LoadScene("GamePlay");
		}
    }

    public void IsClickOnSetting()
    {
        if(!Transbackgrounds.IsTransBackgroundShowMainpage)
        {
            // Setting the lock here blocks the other guarded main page buttons while settings are
            // open.
            Transbackgrounds.IsTransBackgroundShowMainpage = true;
            IsSettingButtonCall = true;
        }
    }

    public void IsClickCrossButton()
    {
       // The cross, music and sound taps check SettingOperations.IsButtonTouchOnOff instead of the
       // main page lock, because the lock is already set while settings are open.
       if(SettingOperations.IsButtonTouchOnOff)
       {
           IsSettingButtonCallUp = true;
       }
    }

    public void IsClickMoreApp()
    {
        if(!Transbackgrounds.IsTransBackgroundShowMainpage)
        {
            Application.OpenURL("https://play.google.com/store/search?q=cyratixs&hl=en");
        }
    }

    public void IsClickBirdPopLink()
    {
        if (!Transbackgrounds.IsTransBackgroundShowMainpage)
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.cyratix.archery3dmaster&hl=en");
        }
    }

    public void IsClickMarbleShootMatch3()
    {
        if (!Transbackgrounds.IsTransBackgroundShowMainpage)
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.cyratix.dragonworld&hl=en");
        }
    }

    public void IsClickSettingMoreApp()
    {
        // Unlike the main page link, this one is not gated by the lock, so it works while the
        // settings panel holds it.
        Application.OpenURL("https://play.google.com/store/search?q=cyratixs&hl=en");
    }

    public void IsClickOnExit()
    {
        if(!Transbackgrounds.IsTransBackgroundShowMainpage)
        {
            Transbackgrounds.IsTransBackgroundShowMainpage = true;
            IsExitCallDown = true;
        }
    }

    public void IsClickYes()
    {
        // IsExitButtonClickOn is cleared at once, so a second tap before the dialog closes cannot
        // overwrite ExitButtonState or restart the close.
        if(IsExitButtonClickOn)
        {
            IsExitButtonClickOn = false;
            IsExitCallUp = true;
            ExitButtonState = 1;
        }
    }

    public void IsclickNo()
    {
        if (IsExitButtonClickOn)
        {
            IsExitButtonClickOn = false;
            IsExitCallUp = true;
            ExitButtonState = 2;
        }
    }

    public void IsClickRateit()
    {
        if (IsExitButtonClickOn)
        {
            IsExitButtonClickOn = false;
            IsExitCallUp = true;
            ExitButtonState = 3;
        }
    }

    public void IsClickOnAbout()
    {
        if(!Transbackgrounds.IsTransBackgroundShowMainpage)
        {
            MainPage_uimanager.IsAboutButtonCall = true;
        }
    }

    public void IsAboutExit()
    {
        // Acts only once MainPage_uimanager has finished opening the About page.
        if(MainPage_uimanager.IsClickaboutpageon)
        {
            MainPage_uimanager.IsAboutButtonCCallBack = true;
        }
    }

    public void IsLeaderbord()
    {
        if(!Transbackgrounds.IsTransBackgroundShowMainpage)
        {
            _GoogleService.ShowLeaderBoard("YOUR_LEADERBOARD_ID");
        }
    }

	public void IsPPbuttons()
	{
        if (!Transbackgrounds.IsTransBackgroundShowMainpage)
        {
            Application.OpenURL("https://sites.google.com/site/solririoprivacypolicy/");
        }
	}
    public void IsBackMusic_OnOff()
    {        
        if (SettingOperations.IsButtonTouchOnOff)
        {
            IsBackMusic_Count++;
        }
    }
    public void IsSound_OnOff()
    {
        if (SettingOperations.IsButtonTouchOnOff)
        {
            IsSound_Count++;
        }
    }

    public void FBconnect()
    {
        if(!Transbackgrounds.IsTransBackgroundShowMainpage)
        {
            FbScript.fbLogin = true;
        }
    }
    public void FBDisconnect()
    {
        if (!Transbackgrounds.IsTransBackgroundShowMainpage)
        {
            FbScript.fbLogout = true;
        }
    }
}
