/*
 * Keeps one ad controller alive across scenes that sets up the Appodeal SDK, shows banner,
 * interstitial and rewarded ads, and grants coins when a rewarded video finishes. Awake claims the
 * static instance and runs Init before Start tries to show the banner. If the banner is not loaded
 * yet, onBannerLoaded calls ShowBanner again once it is. Rewards are added to a PlayerPrefs
 * integer whose key is rewardPrefName.
 */
using UnityEngine;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;

public class AppodealAdController : MonoBehaviour, IRewardedVideoAdListener, IBannerAdListener, IInterstitialAdListener, ISkippableVideoAdListener
{
    /// <summary>
    /// Read each time ShowBanner runs to pick the top or bottom banner position.
    /// </summary>
    public  bool isOnTop;

    private GameObject source;

    public static AppodealAdController _instance
    {
        get;
        private set;
    }

    public string appKey = "YOUR_APPODEAL_APP_KEY";

    public string rewardPrefName = "TotalGameCoin";

    public int rewardAmount = 100;

    void Awake()
    {
        // A later copy, such as one created when its scene loads again, is destroyed at once, and
        // the return skips Init, so only the first instance sets up the SDK and callbacks.
        if(_instance)
        {
            DestroyImmediate(gameObject);
            return;
        }
        else
        {
            DontDestroyOnLoad(gameObject);
            _instance = this;
        }

        Init();
    }

    private void Start()
    {
        ShowBanner();
    }

    private void Init()
    {
        Appodeal.setTesting(false);

        // Skippable video is confirmed ahead of initialize and is also included in the initialize
        // mask.
        Appodeal.confirm(Appodeal.SKIPPABLE_VIDEO);

        Appodeal.initialize(appKey, Appodeal.INTERSTITIAL | Appodeal.BANNER | Appodeal.REWARDED_VIDEO | Appodeal.SKIPPABLE_VIDEO);

        Appodeal.setRewardedVideoCallbacks(this);

        Appodeal.setInterstitialCallbacks(this);

        Appodeal.setBannerCallbacks(this);

        Appodeal.setSkippableVideoCallbacks(this);

        // Only banner, interstitial and rewarded video are cached here, not skippable video.
        Appodeal.cache(Appodeal.BANNER);
        Appodeal.cache(Appodeal.INTERSTITIAL);
        Appodeal.cache(Appodeal.REWARDED_VIDEO);
    }

    public void ShowBanner()
    {
        // If the banner is not loaded yet, nothing is shown here.
        if (Appodeal.isLoaded(Appodeal.BANNER))
        {
            if(isOnTop)
            {
                Appodeal.show(Appodeal.BANNER_TOP);   
            }
            else
            {
                Appodeal.show(Appodeal.BANNER_BOTTOM);   
            }
        }
        else
        {
     
        }
    }

    public void ShowInterstitial()
    {
        // Interstitial comes first, skippable video is the fallback, and the call does nothing if
        // neither is loaded.
        if (Appodeal.isLoaded(Appodeal.INTERSTITIAL))
        {
            Appodeal.show(Appodeal.INTERSTITIAL);
        }
        else if (Appodeal.isLoaded(Appodeal.SKIPPABLE_VIDEO))
        {
            Appodeal.show(Appodeal.SKIPPABLE_VIDEO);
        }
        else
        {

        }
    }

    public void ShowRewarded()
    {
        if (Appodeal.isLoaded(Appodeal.REWARDED_VIDEO))
        {
            Appodeal.show(Appodeal.REWARDED_VIDEO);
        }
        else
        {

        }
    }

    #region Banner Ad Listener

    public void onBannerLoaded()
    {

        ShowBanner();
    }

    public void onBannerFailedToLoad()
    {

    }

    public void onBannerShown()
    {

    }

    public void onBannerClicked()
    {

    }

    #endregion

    #region Interstitial Ad Listener

    public void onInterstitialLoaded()
    {

    }

    public void onInterstitialFailedToLoad()
    {

    }

    public void onInterstitialShown()
    {

    }

    public void onInterstitialClosed()
    {

    }

    public void onInterstitialClicked()
    {

    }

    #endregion

    #region Skippable Video Listener

    public void onSkippableVideoLoaded()
    {   
        print("Video loaded");
    }

    public void onSkippableVideoFailedToLoad()
    {
        print("Video failed");
    }

    public void onSkippableVideoShown()
    {
        print("Video shown");
       
    }

    public void onSkippableVideoFinished()
    {
        print("Video finished");
    }

    public void onSkippableVideoClosed()
    {
        print("Video closed");

    }

    #endregion

    #region Rewarded Video Listener

    public void onRewardedVideoLoaded()
    {
        print("Video loaded");
    }

    public void onRewardedVideoFailedToLoad()
    {
        print("Video failed");
    }

    public void onRewardedVideoShown()
    {
        print("Video shown");
       
    }

    public void onRewardedVideoClosed()
    {
        print("Video closed");
    }

    public void onRewardedVideoFinished(int amount, string name)
    {
        print("Reward: " + amount + " " + name);
        // Adds the inspector's rewardAmount rather than the amount passed in, and GetInt gives 0
        // for a missing key, so with the default of 100 the first reward stores 100.
        PlayerPrefs.SetInt(rewardPrefName, PlayerPrefs.GetInt(rewardPrefName) + rewardAmount);

    }

    public void ShowRewardedVideoHere(GameObject _source)
    {
        // The caller is stored before the rewarded video is requested.
        source = _source;
        ShowRewarded();
    }

    #endregion
}
