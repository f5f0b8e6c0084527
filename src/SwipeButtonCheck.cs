/*
 * Raises a flag that playermove needs, and clears, before it accepts vertical swipes.
 */
using UnityEngine;

public class SwipeButtonCheck : MonoBehaviour
{
		public static bool isPressUp;

		void Start ()
		{
				isPressUp = false;
		}

		public void IsPresssUp ()
		{
				isPressUp = true;
		}
}
