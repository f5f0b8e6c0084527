using UnityEngine;

/// <summary>
/// Round state shared by the gameplay scripts: start, pause, failure and the distance run.
/// </summary>
public class Controller : MonoBehaviour
{
		public static bool IsLevelFail, IsGamePaused, IsGameStart, Cameraonoff;
		/// <summary>
		/// 1 once the failure has been handled; PlayerActivity ignores contacts from then on.
		/// </summary>
		public static int IsLevelCheckOneTime;
		public static float ScoreCount;

		void Start ()
		{
				IsLevelFail = false;
				IsGamePaused = false;
				IsGameStart = false;
				Cameraonoff = false;
				IsLevelCheckOneTime = 0;
				// A paid continue goes on from the same distance.
				if (PlayerPrefs.GetInt ("Continue") != 1) {
						ScoreCount = 0;
				}
		}

		void FixedUpdate ()
		{
				// Speed is distance per physics step, so the distance grows by it each step.
				if (playermove.IsClickOnStart && !IsGamePaused) {
						ScoreCount += playermove.Speed;
				}
		}

		void Update ()
		{
				if (IsLevelFail && IsLevelCheckOneTime != 1) {
						IsLevelCheckOneTime = 1;
						IsGamePaused = true;
						LevelFail.LevelDilogBoxcome = true;
				}
		}
}
