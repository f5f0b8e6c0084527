/*
 * Tracks the player's surface contact and sets speed, gravity and animation state from it. The
 * static flags and the Animator reference are shared with playermove and the trigger scripts,
 * which read PlayerAnimation as Start stores it. Landing on a Plane ends a swipe jump and resets
 * the speed by score band. Hitting an Obstacle fails the level, and leaving a surface lowers
 * gravity for a glide. All collision handling stops once Controller.IsLevelCheckOneTime is 1.
 */
using UnityEngine;
using System.Collections;

public class PlayerActivity : MonoBehaviour
{
		public static bool IsPlayerJump;
		public static Animator PlayerAnimation;
		public static bool IsPlayerEnter;
		public static bool NickColliderCheck;

		void Start ()
		{
				NickColliderCheck = false;
				IsPlayerEnter = false;
				IsPlayerJump = false;
				PlayerAnimation = GetComponent<Animator> ();

		}

		// Update is called once per frame
		void Update ()
		{
				// Pausing freezes physics and animation by making the body kinematic, and both
				// resume when the flag clears.
				if (Replaybuttons.isPausebuttonClick) {
						transform.GetComponent<Rigidbody> ().isKinematic = true;  
						gameObject.GetComponent<Animator> ().enabled = false;
				} else {
						transform.GetComponent<Rigidbody> ().isKinematic = false;  
						gameObject.GetComponent<Animator> ().enabled = true;
				}

		}

		public void OnCollisionEnter (Collision PCol)
		{
				if (Controller.IsLevelCheckOneTime != 1) {
						// Any contact restores normal gravity, undoing the lighter gravity set
						// when the player leaves a surface.
						Physics.gravity = new Vector3 (0, -9.81f, 0);
						ForceApplyhere.IsForceJump = false;
						playermove.UpjumpcheckCall = false;
						if (PCol.gameObject.tag == "Plane") {
								IsPlayerEnter = true;
								if (playermove.IsClickOnStart && !playermove.UpjumpcheckCall) {
										if (playermove.FindJump == 1) {
												// Speed bands by score: below 400 gives 0.072, below
												// 800 gives 0.080, below 2000 gives 0.090, and
												// higher gives 0.100, so a score of 950 gives 0.090.
												if (Controller.ScoreCount >= 0 && Controller.ScoreCount < 400) {//increase
														playermove.Speed = 0.072f;
												} else if (Controller.ScoreCount >= 400 && Controller.ScoreCount < 800) {
														playermove.Speed = 0.080f;
												} else if (Controller.ScoreCount >= 800 && Controller.ScoreCount < 2000) {
														playermove.Speed = 0.090f;
												} else {
														playermove.Speed = 0.100f;
												}
												playermove.FindJump = 0;
												PlayerAnimation.SetInteger ("LadyGaga", 1);
												NickColliderCheck = false;
										} else {
												// A landing without a swipe jump plays state 11 and
												// goes back to state 1 after 0.4 s.
												PlayerAnimation.SetInteger ("LadyGaga", 11);
												StartCoroutine (RunAnimation ());
										}
								}
						}

						if (PCol.gameObject.tag == "Obstacle") {
								PlayerAnimation.SetInteger ("LadyGaga", 0);
								Controller.IsLevelFail = true;
								Controller.IsGameStart = true;
								Controller.IsGamePaused = true;
						}
				}
		}

		IEnumerator RunAnimation ()
		{
				if (Controller.ScoreCount >= 0 && Controller.ScoreCount < 400) {//increase
						playermove.Speed = 0.072f;
				} else if (Controller.ScoreCount >= 400 && Controller.ScoreCount < 800) {
						playermove.Speed = 0.080f;
				} else if (Controller.ScoreCount >= 800 && Controller.ScoreCount < 2000) {
						playermove.Speed = 0.090f;
				} else {
						playermove.Speed = 0.100f;
				}
				yield return new WaitForSeconds (0.4f);
				PlayerAnimation.SetInteger ("LadyGaga", 1);
				NickColliderCheck = false;
		}

		public void OnCollisionExit (Collision PCol)
		{
				if (Controller.IsLevelCheckOneTime != 1) {
						NickColliderCheck = true;
						if (playermove.FindJump != 1) {
								// Forward speed in the air drops to 0.025 unless a swipe jump is
								// under way.
								playermove.Speed = 0.025f;		
						}
						if (playermove.UpjumpcheckCall) {
								Physics.gravity = new Vector3 (0, -9.81f, 0);
						} else {
								// Gravity stays normal after a swipe jump and weak otherwise.
								Physics.gravity = new Vector3 (0, -1.3f, 0);
						}
						if (PCol.gameObject.tag == "Plane") {
								ForceApplyhere.IsForceJump = true;
								IsPlayerEnter = false;
								if (!playermove.UpjumpcheckCall) {
										PlayerAnimation.SetInteger ("LadyGaga", 4);
								}
						}
				}
		}
}
