using UnityEngine;

/// <summary>
/// Pause button and the pause dialog's Home, Retry and Continue buttons; UIManager animates the
/// dialog and acts on the chosen button.
/// </summary>
public class Replaybuttons : MonoBehaviour
{
		public static bool isPausebuttonClick;

		void Start ()
		{
				isPausebuttonClick = false;
		}

		public void IsClickOnPause ()
		{
				if (Controller.IsGameStart && !Controller.IsGamePaused) {
						isPausebuttonClick = true;
						Controller.IsGamePaused = true;
						UIManager.IsPauseClick = true;
				}
		}

		public void IsClickPauseHome ()
		{
				PauseDilogClose (1);
		}

		/// <summary>
		/// Continue 0 makes the new run start from the normal spawn point.
		/// </summary>
		public void IsClickPauseRetry ()
		{
				if (PauseDilogClose (2)) {
						PlayerPrefs.SetInt ("Continue", 0);
				}
		}

		public void IsClickPauseContinue ()
		{
				PauseDilogClose (3);
		}

		/// <summary>
		/// Accepted only once the dialog has opened; clearing the gate drops a second tap. Returns
		/// whether the tap was accepted.
		/// </summary>
		bool PauseDilogClose (int state)
		{
				if (UIManager.IsPauseClickOnOff) {
						UIManager.IsPauseClickOnOff = false;
						UIManager.ButtonState_Check = state;
						UIManager.IsPauseBackCall = true;
						return true;
				}
				return false;
		}
}
