/*
 * Enables this object's UILabel each frame only while ObjectEnableDesible.IsEnableDisable is set.
 */
using UnityEngine;

public class TextObjectEnableDisable : MonoBehaviour
{

		void Start ()
		{
		}

		void Update ()
		{
				if (ObjectEnableDesible.IsEnableDisable) {
						transform.GetComponent<UILabel> ().enabled = true;
				} else {
						transform.GetComponent<UILabel> ().enabled = false;
				}
		}
}
