using UnityEngine;

/// <summary>
/// Trigger around a curved stretch of track: inside it playermove moves along the player's facing
/// and steering turns the player.
/// </summary>
public class curvedpaths : MonoBehaviour
{
		public static bool IsCurvedPathEnter;

		void Start ()
		{
				IsCurvedPathEnter = false;
		}

		void OnTriggerEnter (Collider PlayerCol)
		{
				if (PlayerCol.gameObject.tag == "Player") {
						IsCurvedPathEnter = true;
				}
		}

		void OnTriggerExit (Collider PlayerCol)
		{
				if (PlayerCol.gameObject.tag == "Player") {
						IsCurvedPathEnter = false;
						playermove.IsPlayerAngleChange = true;
						// The straight run goes on from where the curve left the player.
						PlayerCol.GetComponent<playermove> ().position = PlayerCol.transform.position;
				}
		}
}
