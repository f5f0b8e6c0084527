/*
 * Mutes or unmutes this object's AudioSource every frame to follow the shared music setting.
 */
using UnityEngine;

public class GameSoundONOff : MonoBehaviour
{

		void Start ()
		{
		}

		void Update ()
		{
				if (MainPageButtonClick.isMusicOnOff) {
						gameObject.GetComponent<AudioSource> ().mute = false;
				} else {
						gameObject.GetComponent<AudioSource> ().mute = true;
				}
		}
}
