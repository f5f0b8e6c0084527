/*
 * Plays a live run and checks the player's motion: distance tracking z, speed tiers chosen on
 * landing, steering, swipes, tutorial prompts that stop time, the ramp glide and its gravity
 * changes, the sound setting and the FPS label. Contacts such as "hit Plane" and "leave Plane" are
 * commands, so a test puts the player on or off the ground at will, and Game.Anim reads the
 * animator state.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RunTests
{
	static string Run (params string [] commands) => Game.Play (Game.Running.Concat (commands).ToArray ());

	static Transform Player => Host.Find ("Player").transform;

	/// <summary>Boots with the saved values set, as a player who has been here before.</summary>
	static string RunWith (string [] prefs, params string [] commands)
	{
		// Boots without commands so the saved values can be set to 1 before the run starts; UPBox
		// and DownBox mark their tutorials done, which swipes need.
		Game.Play ();
		foreach (var key in prefs) {
			PlayerPrefs.SetInt (key, 1);
		}
		return Game.Then (Game.Running.Concat (commands).ToArray ());
	}

	[Fact]
	public void DistanceGrowsWithTheSpeedRun ()
	{
		Run ("wait 2");
		// After one second plus two more the distance is over 7, and it equals the player's z to
		// three decimals.
		Assert.True (Controller.ScoreCount > 7);
		Assert.Equal (Player.position.z, Controller.ScoreCount, 3);
	}

	[Fact]
	public void LandingPicksTheSpeedTierOfTheDistance ()
	{
		// Boundary pairs: 399.9 keeps 0.072 while 400 gives 0.080, 800 gives 0.090 and 2000 gives
		// 0.100.
		var tiers = new [] { (0f, 0.072f), (399.9f, 0.072f), (400f, 0.080f), (799.9f, 0.080f), (800f, 0.090f), (1999.9f, 0.090f), (2000f, 0.100f) };
		Run ();
		foreach (var (distance, speed) in tiers) {
			// The player leaves the ground before the distance is set, because the tier is picked
			// only on landing.
			Game.Then ("leave Plane");
			Controller.ScoreCount = distance;
			Game.Then ("hit Plane");
			Assert.Equal (speed, playermove.Speed);
		}
	}

	[Fact]
	public void SteeringSlidesOnTheGroundFasterInTheAirAndTurnsOnCurves ()
	{
		// One second of steering on the ground moves x to about 3; the same in the air moves it
		// about 5 the other way.
		Run ("tap IsPressLeft", "wait 1", "tap IsReleaseLeft");
		float x = Player.position.x;
		Assert.InRange (x, 2.8f, 3.2f);
		Game.Then ("leave Plane", "tap IsPressRight", "wait 1", "tap IsReleaseRight");
		Assert.InRange (Player.position.x - x, -5.2f, -4.7f);
		// On a curved path, steering turns the player to about 50 degrees; leaving the curve puts
		// the heading back to 0.
		Game.Then ("hit Plane", "enter CurvedPath", "tap IsPressLeft", "wait 0.5", "tap IsReleaseLeft");
		Assert.InRange (Player.eulerAngles.y, 44f, 56f);
		Game.Then ("exit CurvedPath", "wait 0.1");
		Assert.Equal (0, Player.eulerAngles.y);
		Assert.Equal (Player.position.x, Host.Find ("Player").GetComponent<playermove> ().position.x);
	}

	[Fact]
	public void SwipeUpJumpsAndSwipeDownDucks ()
	{
		// A jump must use animation 5 or 6, set velocity (0, 3.2, 0.7) and play one jump sound;
		// after landing, a down swipe ducks with animation 12 and returns to 1 after 0.8 s.
		string printed = RunWith (new [] { "UPBox", "DownBox" }, "swipe up");
		Assert.Contains (Game.Anim, new [] { 5, 6 });
		Assert.Equal ("0,3.2,0.7", Host.Find ("Player").GetComponent<Rigidbody> ().velocity.ToString ());
		Assert.Single (Game.Lines (printed, "[AudioSource] Play Jump"));
		Game.Then ("hit Plane", "swipe down");
		Assert.Equal (12, Game.Anim);
		Game.Then ("wait 0.8");
		Assert.Equal (1, Game.Anim);
	}

	[Theory]
	[InlineData (false)]
	[InlineData (true, "leave Plane")]
	[InlineData (true, "hit Ramp")]
	public void SwipeUpIsRefusedBeforeTheTutorialInTheAirAndInAForcedJump (bool tutorialDone, params string [] before)
	{
		// The three cases: tutorial not done, off the ground, and during the ramp's forced jump.
		RunWith (tutorialDone ? new [] { "UPBox" } : new string [0], before);
		Game.Then ("swipe up");
		Assert.False (playermove.UpjumpcheckCall);
		Assert.NotEqual (5, Game.Anim);
		Assert.NotEqual (6, Game.Anim);
	}

	[Fact]
	public void ATapIsNoSwipe ()
	{
		RunWith (new [] { "UPBox", "DownBox" });
		// A zero-length gesture leaves the run animation 1 and starts no jump.
		Host.Swipe (0, 0);
		Assert.Equal (1, Game.Anim);
		Assert.False (playermove.UpjumpcheckCall);
	}

	[Theory]
	[InlineData ("enter TrigerUp", "TrigerUp", "UpHelp", "tap isUPArrow", "UPBox")]
	[InlineData ("enter TrigerDown", "TrigerDown", "DownHelp", "tap isDownArrow", "DownBox")]
	[InlineData ("enter TrigerRight", "TrigerRight", "RightHelp", "tap isRightArrow", "RightBox")]
	[InlineData ("exit TrigerLeft", "TrigerLeft", "LeftHelp", "tap isLeftArrow", "LeftBox")]
	[InlineData ("enter AirHelp", "AirHelp", "AirHelpPrompt", "tap isAirHelp", "AirBox")]
	public void TutorialFreezesTimeUntilItsPromptIsTappedThenGoesAway (string reach, string trigger, string prompt, string tap, string saved)
	{
		// Reaching the trigger stops time and shows the prompt; tapping it restarts time, saves 1,
		// removes the trigger and the prompt, and reaching the same spot again has no effect.
		Run (reach);
		Assert.Equal (0, Time.timeScale);
		Assert.True (Host.Find (prompt).GetComponent<UISprite> ().enabled);
		Game.Then (tap, "wait 0.1");
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, PlayerPrefs.GetInt (saved));
		Assert.Null (Host.Find (trigger));
		Assert.Null (Host.Find (prompt));
		Game.Then (reach);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void LeftTutorialFiresOnLeavingNotEntering ()
	{
		Run ("enter TrigerLeft", "wait 0.1");
		Assert.Equal (1, Time.timeScale);
		Assert.False (Host.Find ("LeftHelp").GetComponent<UISprite> ().enabled);
	}

	[Fact]
	public void RampLaunchesGlideFloatsFallIsSlowAndLandingRunsAgain ()
	{
		// The ramp forces velocity (0, 0.83, 0.5); the glide uses animation 10 with gravity -1,
		// landing uses 11 with -9.81 and returns to 1 after 0.4 s, and a later fall uses 4 with
		// gravity -1.3 and speed 0.025.
		Run ("hit Ramp");
		Assert.True (ForceApplyhere.IsForceJump);
		Assert.Equal ("0,0.83,0.5", Host.Find ("Player").GetComponent<Rigidbody> ().velocity.ToString ());
		Assert.Single (Game.Lines (Game.Then ("enter JumpDown"), "[AudioSource] Play Flying"));
		Assert.Equal (10, Game.Anim);
		Assert.Equal (-1f, Physics.gravity.y);
		Game.Then ("hit Plane");
		Assert.Equal (11, Game.Anim);
		Assert.Equal (-9.81f, Physics.gravity.y);
		Game.Then ("wait 0.4");
		Assert.Equal (1, Game.Anim);
		Game.Then ("leave Plane");
		Assert.Equal (4, Game.Anim);
		Assert.Equal (-1.3f, Physics.gravity.y);
		Assert.Equal (0.025f, playermove.Speed);
	}

	[Fact]
	public void ContactsAreIgnoredOnceTheRunHasFailed ()
	{
		// After the failure, leaving and landing change neither animation 0 nor gravity.
		Run ("hit Obstacle", "leave Plane", "hit Plane");
		Assert.Equal (0, Game.Anim);
		Assert.Equal (-9.81f, Physics.gravity.y);
		Assert.True (PlayerActivity.IsPlayerEnter);
	}

	[Fact]
	public void SoundOffSilencesJumpAndFlyingAndMutesTheMusic ()
	{
		// MusicONOFF at 1 means sound off: no sound is printed and the music is muted.
		string printed = RunWith (new [] { "MusicONOFF", "UPBox" }, "swipe up", "enter JumpDown");
		Assert.Empty (Game.Lines (printed, "[AudioSource]"));
		Assert.True (Host.Find ("Music").GetComponent<AudioSource> ().mute);
	}

	[Fact]
	public void FpsLabelShowsFrameTimeAndRate ()
	{
		Game.Play ("tap IsClickOnPlay", "wait 2");
		// 1000 ms divided by 60 frames gives about 16.7 ms per frame.
		Assert.Equal ("16.7 ms (60 fps)", GUI.lastLabel);
	}
}
