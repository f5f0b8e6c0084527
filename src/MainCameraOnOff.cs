using UnityEngine;

/// <summary>
/// Gameplay camera, on once the run has been started.
/// </summary>
public class MainCameraOnOff : MonoBehaviour
{
		public static bool IsMainCameraStart;

		void Start ()
		{
				IsMainCameraStart = false;
		}

		void Update ()
		{
				GetComponent<Camera> ().enabled = IsMainCameraStart;
		}
}
