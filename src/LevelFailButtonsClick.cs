/*
 * Button handlers for the level-fail dialog. Each one does nothing until LevelFail allows clicks.
 * Retry, continue and home record an action code in LevelFailButtonStates and raise
 * LevelFail.LevelDilogBoxUp, so the dialog's close coroutine uses the code. Retry and continue
 * also save the Continue flag that playermove reads to choose a start position.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelFailButtonsClick : MonoBehaviour
{
		public static int LevelFailButtonStates;

		void Start ()
		{
				LevelFailButtonStates = 0;
				PlayerPrefs.GetInt ("TReplayAddshow");
		}

		void Update ()
		{
		}

		public void IsClick_LF_OnRetry ()
		{
				if (LevelFail.IsLevelFailButtonClick) {
						PlayerPrefs.SetInt ("Continue", 0);
						LevelFail.LevelDilogBoxUp = true;
						SceneManager.LoadScene ("GamePlay"); //resume state
						LevelFailButtonStates = 1;
						PlayerPrefs.SetInt ("TReplayAddshow", PlayerPrefs.GetInt ("TReplayAddshow") + 1);
						// The counter goes 1, 2, 3 and so on, and odd counts show an interstitial,
						// so every other retry does.
						if (PlayerPrefs.GetInt ("TReplayAddshow") % 2 == 1) {
								AppodealAdController._instance.ShowInterstitial ();
						}
				}
		}

		public void IsClick_LF_OnContinue ()
		{
				if (LevelFail.IsLevelFailButtonClick) {
						// Continuing costs 400 coins, and with fewer the click does nothing.
						if (PlayerPrefs.GetInt ("TotalGameCoin") >= 400) {
								PlayerPrefs.SetInt ("TotalGameCoin", PlayerPrefs.GetInt ("TotalGameCoin") - 400);
								//playerpref set call
								PlayerPrefs.SetInt ("Continue", 1);
								SceneManager.LoadScene ("GamePlay"); // resume state
								LevelFail.LevelDilogBoxUp = true;
								LevelFailButtonStates = 2;
								AppodealAdController._instance.ShowInterstitial ();
						}
				}
		}

		public void IsClick_LF_OnWatchVideo ()
		{
				if (LevelFail.IsLevelFailButtonClick) {
						// No state is recorded, and the dialog stays open.
						AppodealAdController._instance.ShowRewarded ();
				}
		}

		public void IsClick_LF_OnHomeClick ()
		{
				if (LevelFail.IsLevelFailButtonClick) {
						LevelFail.LevelDilogBoxUp = true;
						LevelFailButtonStates = 4;
						AppodealAdController._instance.ShowInterstitial ();
				}
		}

		public void IsClick_Lf_FbInvite ()
		{
				if (LevelFail.IsLevelFailButtonClick) {
						FbScript.fbInvite = true;
				}
		}

		public void IsClick_Lf_FbShare ()
		{
				if (LevelFail.IsLevelFailButtonClick) {
						FbScript.fbShare = true;
				}
		}
}
