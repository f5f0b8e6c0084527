/*
 * Start screen that shows the best distance, and on tap hides itself and raises the flags that
 * start play.
 */
using UnityEngine;

public class TapTostart : MonoBehaviour
{
		public UILabel BestDistance;

		void Start ()
		{			
				gameObject.SetActive (true);
				BestDistance.text = "" + ((int)PlayerPrefs.GetFloat ("HighScore")).ToString ();
		}

		public void IsCLickTapToStart ()
		{
				// A continued run, with the saved Continue flag at 1, leaves
				// Controller.Cameraonoff unset.
				if (PlayerPrefs.GetInt ("Continue") != 1) {
						Controller.Cameraonoff = true;
				}
				MainCameraOnOff.IsMainCameraStart=true;
				UIManager.IsTapStart = true;
				gameObject.SetActive (false);
				TransBackground.IsTransBackgroundShow = true;
				Controller.IsGameStart = true;
				ObjectEnableDesible.IsEnableDisable = true;//for enable disable object
		}
}
