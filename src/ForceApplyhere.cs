/*
 * Gives the player an upward and forward impulse on contact and flags the jump as force-driven,
 * unless a swipe jump is under way.
 */
using UnityEngine;

public class ForceApplyhere : MonoBehaviour
{

		public float Forceamount;
		public static bool IsForceJump;
		public static Vector3 position;

		void Start ()
		{
				Forceamount = 0.83f;
				IsForceJump = false;
		}

		void OnCollisionEnter (Collision FInter)
		{

				// FindJump is 1 only between a swipe jump and the next Plane landing, so that jump
				// gets no boost.
				if (FInter.gameObject.tag == "Player" && playermove.FindJump != 1) {
						ForceApplyhere.IsForceJump = true;
						FInter.gameObject.GetComponent<Rigidbody> ().AddForce (new Vector3 (0, Forceamount, 0.5f), ForceMode.Impulse);
				}
		}

		public void OnCollisionExit (Collision FInter)
		{
		}
}
