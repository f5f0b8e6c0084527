/*
 * Moves the player forward on each physics step, steers it from shared left and right flags, and
 * turns mouse or touch swipes into jump and down actions. Speed and jump state are static, and
 * PlayerActivity and JumpDown also write them. Start picks the speed from the current score and,
 * on a continued run, moves the player 20, 22 or 23 units ahead. On straight track, movement uses
 * the stored position.x plus Speed per step. Inside a curved path, the player moves along its
 * facing direction and turns instead.
 */
using UnityEngine;
using System.Collections;

public class playermove : MonoBehaviour
{
		/// <summary>
		/// Only x is used each step: it holds the steered lateral offset, while y and z come from
		/// the transform.
		/// </summary>
		public Vector3 position;
		public static float Speed;
		public static float LRSpeed;
		public static float CurvedPathSpeed;
		public static bool leftclickAir;
		public static bool rightclickAir;
		public static bool leftclick;
		public static bool rightclick;
		public static bool ButtonPressUp;
		public static bool IsClickOnStart;
		public static bool UpjumpcheckCall;
		float tempPoint_x1, tempPoint_y1;
		float tempPoint_x2, tempPoint_y2;
		float h, v;
		public static int FindJump;
		int RandomplayerPosition;
		public AudioClip JumpClip;
		AudioSource source;
		//swipe
		public Vector2 firstPressPos;
		public Vector2 secondPressPos;
		public Vector2 currentSwipe;
		public static bool IsPlayerAngleChange;

		void Start ()
		{
				IsPlayerAngleChange = false;
				source = GetComponent<AudioSource> ();
				RandomplayerPosition = 0;
				UpjumpcheckCall = false;
				IsClickOnStart = false;
				leftclick = false;
				leftclickAir = false;
				rightclickAir = false;
				ButtonPressUp = false;
				rightclick = false;
				LRSpeed = 3f;
				position = transform.localPosition;
				FindJump = 0;
				if (PlayerPrefs.GetInt ("Continue") == 1) {
						// Integer Range leaves out the upper bound, so this picks 1, 2 or 3.
						RandomplayerPosition = UnityEngine.Random.Range (1, 4);
						switch (RandomplayerPosition) {
						case 1:
								transform.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z + 20f);
								break;
						case 2:
								transform.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z + 22f);
								break;
						case 3:
								transform.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z + 23f);
								break;
						default:
								transform.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z + 23f);
								break;

						}
				} else {
						transform.localPosition = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
				}

				// These are the same score bands as PlayerActivity's landing code.
				if (Controller.ScoreCount >= 0 && Controller.ScoreCount < 400) {//speed change 18
						Speed = 0.072f;
				} else if (Controller.ScoreCount >= 400 && Controller.ScoreCount < 800) {
						Speed = 0.080f;
				} else if (Controller.ScoreCount >= 800 && Controller.ScoreCount < 2000) {
						Speed = 0.090f;//7.2
				} else {
						Speed = 0.100f;
				}
				CurvedPathSpeed = 5f;
		}

		void FixedUpdate ()
		{
				if (!Controller.IsGamePaused) {
						if (IsClickOnStart) {
								if (!curvedpaths.IsCurvedPathEnter) {
										// Speed is a distance per fixed step, not per second, so
										// at 50 steps a second 0.072 covers 3.6 units.
										transform.localPosition = new Vector3 (position.x, transform.position.y, transform.position.z + Speed);
								} else {
										transform.position += transform.forward * Time.deltaTime * CurvedPathSpeed;
								}
								if (leftclick) {
										if (!curvedpaths.IsCurvedPathEnter) {
												// Left adds to x and right subtracts from it, and in
												// the air the rate is 2 units per second faster, so
												// 5 instead of 3.
												position.x += LRSpeed * Time.deltaTime;
										} else {
												// On a curve the flags rotate the player 2 degrees
												// per step instead of shifting it.
												transform.localRotation = Quaternion.Euler (new Vector3 (transform.localRotation.eulerAngles.x, transform.localRotation.eulerAngles.y + 2f, transform.localRotation.eulerAngles.z));
										}
								}
								if (leftclickAir) {
										position.x += (LRSpeed + 2f) * Time.deltaTime;
								}
								if (rightclick) {
										if (!curvedpaths.IsCurvedPathEnter) {
												position.x -= LRSpeed * Time.deltaTime;
										} else {
												transform.localRotation = Quaternion.Euler (new Vector3 (transform.localRotation.eulerAngles.x, transform.localRotation.eulerAngles.y - 2f, transform.localRotation.eulerAngles.z));
										}
								}
								if (rightclickAir) {
										position.x -= (LRSpeed + 2f) * Time.deltaTime;
								}
								if (ButtonPressUp) {
								}
						}
				}
		}

		void Update ()
		{
				// Used once: it zeroes the yaw and clears the request.
				if (IsPlayerAngleChange) {
						IsPlayerAngleChange = false;
						transform.eulerAngles = new Vector3 (transform.eulerAngles.x, 0f, transform.eulerAngles.z);
				}
				if (!Controller.IsGamePaused && Controller.IsGameStart) {
						if (Input.GetMouseButtonDown (0)) {
								firstPressPos = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
						}
						if (Input.GetMouseButtonUp (0)) {
								secondPressPos = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
								currentSwipe = new Vector2 (secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);

								// Normalizing makes the thresholds depend only on direction: a
								// swipe of (30, 100) becomes about (0.29, 0.96) and counts as up.
								// A tap with no movement stays zero and matches no branch.
								currentSwipe.Normalize ();
								if (currentSwipe.y > 0 && currentSwipe.x > -0.8f && currentSwipe.x < 0.8f && SwipeButtonCheck.isPressUp) {
										SwipeButtonCheck.isPressUp = false;
										// An up jump needs surface contact, the saved UPBox flag
										// at 1 and no force-plate jump under way. UpjumpcheckCall
										// blocks a second jump until a collision clears it.
										if (PlayerActivity.IsPlayerEnter && PlayerPrefs.GetInt ("UPBox") == 1 && !ForceApplyhere.IsForceJump) {
												if (!UpjumpcheckCall) {
														UpjumpcheckCall = true;
														FindJump = 1;

														if (MainPageButtonClick.isMusicOnOff) {
																source.clip = JumpClip;
																source.Play ();
														}
														// Integer Range(1, 3) gives 1 or 2, choosing between
														// two jump animations.
														int jumpAnimation = UnityEngine.Random.Range (1, 3);
														if (jumpAnimation == 1) {
																PlayerActivity.PlayerAnimation.SetInteger ("LadyGaga", 5);
														} else if (jumpAnimation == 2) {
																PlayerActivity.PlayerAnimation.SetInteger ("LadyGaga", 6);
														}
														if (!curvedpaths.IsCurvedPathEnter) {
																// Straight track also gets a forward push, while on
																// a curve the impulse points straight up.
																GetComponent<Rigidbody> ().AddForce (new Vector3 (0, 3.2f, 0.7f), ForceMode.Impulse);//upvelocity
														} else {
																GetComponent<Rigidbody> ().AddForce (Vector3.up * 5, ForceMode.Impulse);
														}
												}
										}
								}
								//down
								if (currentSwipe.y < 0 && currentSwipe.x > -0.8f && currentSwipe.x < 0.8f && SwipeButtonCheck.isPressUp) {
										SwipeButtonCheck.isPressUp = false;
										// A down swipe needs surface contact and the saved DownBox
										// flag at 1. It plays state 12 and goes back to state 1
										// after 0.8 s.
										if (PlayerActivity.IsPlayerEnter && PlayerPrefs.GetInt ("DownBox") == 1) {
												if (MainPageButtonClick.isMusicOnOff) {
														source.clip = JumpClip;
														source.Play ();
												}
												PlayerActivity.PlayerAnimation.SetInteger ("LadyGaga", 12);
												StartCoroutine (RunAnimCall ());
										}
								}
								//left
								if (currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f) {
								}
								//right
								if (currentSwipe.x > 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f) {
								}
						}
				}
		}

		IEnumerator RunAnimCall ()
		{
				yield return new WaitForSeconds (0.8f);
				PlayerActivity.PlayerAnimation.SetInteger ("LadyGaga", 1);
		}
}
