using UnityEngine;

/// <summary>
/// Gameplay touch surface: its sprite and collider take swipes only while the run is shown.
/// </summary>
public class TransBackground : MonoBehaviour
{
		public static bool IsTransBackgroundShow;

		void Start ()
		{
				IsTransBackgroundShow = false;
		}

		void Update ()
		{
				GetComponent<UISprite> ().enabled = IsTransBackgroundShow;
				GetComponent<BoxCollider> ().enabled = IsTransBackgroundShow;
		}
}
