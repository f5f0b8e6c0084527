/*
 * Shows this object's UISprite only while the shared IsEnableDisable flag is set, checked every
 * frame, and Start clears the flag.
 */
using UnityEngine;

public class ObjectEnableDesible : MonoBehaviour
{
		public static bool IsEnableDisable;

		void Start ()
		{
				IsEnableDisable = false;
		}

		void Update ()
		{
				if (IsEnableDisable) {
						transform.GetComponent<UISprite> ().enabled = true;
				} else {
						transform.GetComponent<UISprite> ().enabled = false;
				}

		}
}
