/*
 * Ends the level, with animation state 0, when the player collides with this object.
 */
using UnityEngine;

public class TouchLevelFail : MonoBehaviour
{

		public void OnCollisionEnter (Collision LevelOuterCol)
		{
				if (LevelOuterCol.gameObject.tag == "Player") {
						PlayerActivity.PlayerAnimation.SetInteger ("LadyGaga", 0);
						Controller.IsLevelFail = true;
				}
		}
}
