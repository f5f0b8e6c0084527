/*
 * When the player enters this trigger, it plays a sound if music is on, slows forward movement,
 * clears the swipe-jump state and lowers gravity.
 */
using UnityEngine;

public class JumpDown : MonoBehaviour
{
		public AudioClip Flyingsound;
		AudioSource source;

		void Start ()
		{
				source = GetComponent<AudioSource> ();
		}

		void OnTriggerEnter (Collider ColTwo)
		{
				if (ColTwo.gameObject.tag == "Player") {
						if (MainPageButtonClick.isMusicOnOff) {
								source.clip = Flyingsound;
								source.Play ();
						}
						playermove.FindJump = 0;
						playermove.Speed = 0.025f;
						playermove.UpjumpcheckCall = false;
						// This weak gravity lasts until PlayerActivity restores -9.81 on the next
						// collision.
						Physics.gravity = new Vector3 (0, -1.0f, 0);
						PlayerActivity.PlayerAnimation.SetInteger ("LadyGaga", 10);
				}
		}
}
