/*
 * Runs the level-fail dialog through static flags shared with other scripts. Update shows the
 * saved coin total every frame. Raising LevelDilogBoxcome records the rounded score, updates and
 * submits the high score, and starts the open animation, which allows clicks when it ends. Raising
 * LevelDilogBoxUp, from a button handler or after the auto-retry countdown, starts the close
 * animation, which then acts on LevelFailButtonsClick.LevelFailButtonStates. Start resets the
 * flags, so a new scene begins with no sequence pending and clicks blocked.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class LevelFail : MonoBehaviour
{
		public GameObject LevelDilogBox;
		public GameObject RetryButtons;
		public GameObject WatchVideo;
		public GameObject SaveMe;
		public GameObject LHome;
		public GameObject TryAgainText;
		public GameObject Finvite;
		public GameObject FShare;
		//buttons

		public static bool LevelDilogBoxUp;
		public static bool LevelDilogBoxcome;
		/// <summary>
		/// While AUtoRetyGame is set, AutoCount goes up once per frame, and at 200 frames the
		/// dialog closes by itself, which is about 3.3 s at 60 fps.
		/// </summary>
		public static bool AUtoRetyGame;
		public static bool IsLevelFailButtonClick;
		public static int AutoCount;
		public static int DilogButtonCount;
		public UILabel HighScore;
		public UILabel TotalCoins;
		public UILabel CurrentDistance;

		void Start ()
		{
				IsLevelFailButtonClick = false;
				LevelDilogBoxcome = false;
				LevelDilogBoxUp = false;
				AUtoRetyGame = false;
				AutoCount = 0;
		}

		void Update ()
		{
				// Read again every frame, so a coin total lowered by the continue button shows at
				// once.
				TotalCoins.text = "" + PlayerPrefs.GetInt ("TotalGameCoin");
				if (LevelDilogBoxcome) {
						// Cleared first, so the score save and the open animation run once for
						// each time the flag is raised.
						LevelDilogBoxcome = false;
						CurrentDistance.text = "" + Mathf.Round (Controller.ScoreCount);
						// The high score is stored and compared rounded like the distance: 123.6
						// shows 124, is stored as 124, is submitted as 124 and is shown as 124.
						PlayerPrefs.SetFloat ("Scoresave", Mathf.Round (Controller.ScoreCount));
						// The comparison is strict, so an equal score leaves the high score and
						// leaderboard untouched. A missing key reads as 0, so the first score that
						// rounds above 0 sets it.
						if (PlayerPrefs.GetFloat ("HighScore") < Mathf.Round (Controller.ScoreCount)) {
								PlayerPrefs.SetFloat ("HighScore", Mathf.Round (Controller.ScoreCount));
								// The value is already whole, so CeilToInt only converts it to an
								// int.
								_GoogleService.SubmitScore (Mathf.CeilToInt (PlayerPrefs.GetFloat ("HighScore")), "YOUR_LEADERBOARD_ID");
						}
						HighScore.text = " " + ((int)PlayerPrefs.GetFloat ("HighScore")).ToString ();
						StartCoroutine (LevelFailDilogBox ());
				}
				if (LevelDilogBoxUp) {
						LevelDilogBoxUp = false;
						StartCoroutine (LevelFailDilogBoxUp ());
				}
				if (AUtoRetyGame) {
						AutoCount++;
						// Reaching 200 raises the close flag. On the next frame the close
						// coroutine's first step clears AUtoRetyGame and AutoCount before this
						// check runs, so it fires once.
						if (AutoCount >= 200) {
								LevelDilogBoxUp = true;
						}
				}
		}

		/// <summary>
		/// The open sequence clears the background flag and bounces the box in. It then pops each
		/// button group from zero or oversized scale to full size, with waits adding up to 1.9 s,
		/// and only then allows clicks.
		/// </summary>
		IEnumerator LevelFailDilogBox ()
		{
				TransBackground.IsTransBackgroundShow = false;
				iTween.ScaleTo (LevelDilogBox, iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 0.3f, "easetype", iTween.EaseType.easeOutBounce)); //bounce
				yield return new WaitForSeconds (0.2f);
				// A zero-time tween snaps the text to five times its size, so the next tween
				// bounces it down to 1.
				iTween.ScaleTo (TryAgainText, iTween.Hash ("scale", new Vector3 (5f, 5f, 5f), "time", 0f, "easetype", iTween.EaseType.linear));
				yield return new WaitForSeconds (0.1f);
				iTween.ScaleTo (TryAgainText, iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 0.4f, "easetype", iTween.EaseType.easeOutBounce));
				yield return new WaitForSeconds (0.1f);
				iTween.ScaleTo (LHome, iTween.Hash ("scale", new Vector3 (0f, 0f, 0f), "time", 0f, "easetype", iTween.EaseType.easeOutBounce));//came
				iTween.ScaleTo (WatchVideo, iTween.Hash ("scale", new Vector3 (0f, 0f, 0f), "time", 0f, "easetype", iTween.EaseType.easeOutBounce));//came
				yield return new WaitForSeconds (0.2f);
				iTween.ScaleTo (LHome, iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));//came
				iTween.ScaleTo (WatchVideo, iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce)); //came
				yield return new WaitForSeconds (0.3f);
				iTween.ScaleTo (SaveMe, iTween.Hash ("scale", new Vector3 (3f, 3f, 3f), "time", 0f, "easetype", iTween.EaseType.linear)); //came
				yield return new WaitForSeconds (0.1f);
				iTween.ScaleTo (SaveMe, iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce)); //came
				yield return new WaitForSeconds (0.3f);
				iTween.ScaleTo (RetryButtons, iTween.Hash ("scale", new Vector3 (3f, 3f, 3f), "time", 0f, "easetype", iTween.EaseType.linear));//came
				yield return new WaitForSeconds (0.1f);
				iTween.ScaleTo (RetryButtons, iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));//came
				yield return new WaitForSeconds (0.5f);
				// Until this point every button handler ignores clicks, so a press during the
				// animation does nothing.
				IsLevelFailButtonClick = true;
		}

		/// <summary>
		/// The close sequence blocks clicks and stops the auto countdown, then shrinks the buttons
		/// and then the box. After 1.1 s it acts on the button state that the handlers recorded.
		/// </summary>
		IEnumerator LevelFailDilogBoxUp ()
		{
				IsLevelFailButtonClick = false;
				AutoCount = 0;
				AUtoRetyGame = false;
				yield return new WaitForSeconds (0.3f);
				iTween.ScaleTo (RetryButtons, iTween.Hash ("scale", new Vector3 (0f, 0f, 0f), "time", 0.3f, "easetype", iTween.EaseType.easeOutBounce));//came
				iTween.ScaleTo (LHome, iTween.Hash ("scale", new Vector3 (0f, 0f, 0f), "time", 0.3f, "easetype", iTween.EaseType.easeOutBounce));//came
				iTween.ScaleTo (WatchVideo, iTween.Hash ("scale", new Vector3 (0f, 0f, 0f), "time", 0.3f, "easetype", iTween.EaseType.easeOutBounce));//came
				iTween.ScaleTo (SaveMe, iTween.Hash ("scale", new Vector3 (0f, 0f, 0f), "time", 0.3f, "easetype", iTween.EaseType.easeOutBounce));//came
				yield return new WaitForSeconds (0.5f);
				iTween.ScaleTo (LevelDilogBox, iTween.Hash ("scale", new Vector3 (0f, 0f, 0f), "time", 0.3f, "easetype", iTween.EaseType.easeOutBounce)); //bounce
				yield return new WaitForSeconds (0.3f);
				// States 1 to 6 each set the background flag and reset the state to 0, and only
				// state 4 also loads MainPage. A state of 0 or any other value changes neither.
				if (LevelFailButtonsClick.LevelFailButtonStates == 1) {
						LevelFailButtonsClick.LevelFailButtonStates = 0;
						TransBackground.IsTransBackgroundShow = true;
				} else if (LevelFailButtonsClick.LevelFailButtonStates == 2) {
						LevelFailButtonsClick.LevelFailButtonStates = 0;
						TransBackground.IsTransBackgroundShow = true;
				} else if (LevelFailButtonsClick.LevelFailButtonStates == 3) {
						TransBackground.IsTransBackgroundShow = true;
						LevelFailButtonsClick.LevelFailButtonStates = 0;
				} else if (LevelFailButtonsClick.LevelFailButtonStates == 4) {
						TransBackground.IsTransBackgroundShow = true;
						LevelFailButtonsClick.LevelFailButtonStates = 0;
						SceneManager.LoadScene ("MainPage");
				} else if (LevelFailButtonsClick.LevelFailButtonStates == 5) {
						TransBackground.IsTransBackgroundShow = true;
						LevelFailButtonsClick.LevelFailButtonStates = 0;
				} else if (LevelFailButtonsClick.LevelFailButtonStates == 6) {
						TransBackground.IsTransBackgroundShow = true;
						LevelFailButtonsClick.LevelFailButtonStates = 0;
				}
		}
}
