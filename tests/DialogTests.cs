/*
 * Drives a booted game into a failed run and checks the fail dialog and the pause dialog:
 * best-distance rounding and saving, score reporting, what each button does, and that buttons do
 * nothing before their dialog has opened. Each test boots fresh through Game.Play, then sets
 * PlayerPrefs or static fields such as Controller.ScoreCount, and then calls Game.Then, whose
 * returned text holds only the output of the commands it ran.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DialogTests
{
	/// <summary>
	/// Starts a run, fails it on an obstacle and waits two seconds for the dialog to open before
	/// running the given commands; returns what those commands printed, not the boot output.
	/// </summary>
	static string Fail (params string [] commands) => Game.Play (Game.Running.Concat (new [] { "hit Obstacle", "wait 2" }).Concat (commands).ToArray ());

	static string Label (string name) => Host.Find (name).GetComponent<UILabel> ().text;

	[Theory]
	[InlineData ("hit Obstacle")]
	[InlineData ("enter DownPlate")]
	[InlineData ("hit LevelOuter")]
	public void FailingStopsTheRunAndOpensTheDialogWithTheRoundedNewBest (string contact)
	{
		Game.Play (Game.Running);
		// Coins are set after the boot and before the failure, so the dialog shows 250.
		PlayerPrefs.SetInt ("TotalGameCoin", 250);
		// 123.55 rounds to 124, which every label, the saved best and the single score report must
		// carry; the HighScore label's expected text starts with a space.
		Controller.ScoreCount = 123.55f;
		string printed = Game.Then (contact, "wait 2");
		float z = Host.Find ("Player").transform.position.z;
		Assert.Equal ("1,1,1", Game.Scale ("LevelDilogBox"));
		Assert.Equal ("124", Label ("CurrentDistance"));
		Assert.Equal (" 124", Label ("HighScore"));
		Assert.Equal ("250", Label ("TotalCoins"));
		Assert.Equal (124f, PlayerPrefs.GetFloat ("HighScore"));
		Assert.Equal (new [] { "[PlayGames] ReportScore 124 YOUR_LEADERBOARD_ID" }, Game.Lines (printed, "[PlayGames]"));
		Game.Then ("wait 1");
		Assert.Equal (z, Host.Find ("Player").transform.position.z);
	}

	[Fact]
	public void AScoreThatIsNoNewBestLeavesTheBestAndTheLeaderboardAlone ()
	{
		Game.Play (Game.Running);
		// The saved best is 124 and 123.4 rounds to 123, so it is no new best: no report is
		// printed and 124 stays saved.
		PlayerPrefs.SetFloat ("HighScore", 124f);
		Controller.ScoreCount = 123.4f;
		Assert.Empty (Game.Lines (Game.Then ("hit Obstacle", "wait 2"), "[PlayGames]"));
		Assert.Equal (124f, PlayerPrefs.GetFloat ("HighScore"));
	}

	[Fact]
	public void TheDialogOpensOnceHoweverManyContactsFollow ()
	{
		// Later contacts must not restart the dialog's opening, so its parts are already at full
		// scale 0.45 s on.
		Fail ("hit LevelOuter", "enter DownPlate", "hit Obstacle", "wait 0.45");
		Assert.Equal ("1,1,1", Game.Scale ("LHome"));
		Assert.Equal ("1,1,1", Game.Scale ("TryAgainText"));
	}

	[Fact]
	public void DialogButtonsAreIgnoredUntilTheDialogHasOpened ()
	{
		Game.Play (Game.Running);
		PlayerPrefs.SetInt ("TotalGameCoin", 400);
		// Every dialog button is tapped right after the hit, before the 2 s wait opens the dialog;
		// none may load a scene, show an ad or reach the social service, and the 400 coins, enough
		// to continue, stay unspent.
		string printed = Game.Then ("hit Obstacle", "tap IsClick_LF_OnRetry", "tap IsClick_LF_OnContinue", "tap IsClick_LF_OnWatchVideo",
			"tap IsClick_LF_OnHomeClick", "tap IsClick_Lf_FbInvite", "tap IsClick_Lf_FbShare", "wait 2.5");
		Assert.Empty (Game.Lines (printed, "[SceneManager]").Concat (Game.Lines (printed, "[Appodeal]")).Concat (Game.Lines (printed, "[FB]")));
		Assert.Equal (400, PlayerPrefs.GetInt ("TotalGameCoin"));
	}

	[Fact]
	public void RetryStartsANewRunWithAnInterstitialOnOddRetriesOnly ()
	{
		Game.Play (Game.Running);
		var shown = new int [3];
		for (int retry = 0; retry < 3; retry++) {
			// Each pass fails the live run, retries, and records how many interstitials were
			// shown; the expected 1, 0, 1 means only the first and third retries show one.
			string printed = Game.Then ("hit Obstacle", "wait 2", "tap IsClick_LF_OnRetry", "wait 0.1");
			shown [retry] = Game.Lines (printed, "[Appodeal] show INTERSTITIAL").Length;
			Assert.Equal (0, Controller.ScoreCount);
			Assert.False (playermove.IsClickOnStart);
			// The run is started again so that the next pass's hit fails a live run.
			Game.Then ("tap IsCLickTapToStart", "wait 0.5");
		}
		Assert.Equal (new [] { 1, 0, 1 }, shown);
	}

	[Fact]
	public void ContinueSpends400CoinsAndGoesOnFromAHeadStartElseDoesNothing ()
	{
		// Without any coins set, Continue leaves the dialog at full scale.
		Fail ("tap IsClick_LF_OnContinue", "wait 2");
		Assert.Equal ("1,1,1", Game.Scale ("LevelDilogBox"));
		// 450 coins less the 400 that Continue costs leaves 50; the distance is kept and the
		// player is put ahead at z 20, 22 or 23.
		PlayerPrefs.SetInt ("TotalGameCoin", 450);
		float distance = Controller.ScoreCount;
		Game.Then ("tap IsClick_LF_OnContinue", "wait 0.1");
		Assert.Equal (50, PlayerPrefs.GetInt ("TotalGameCoin"));
		Assert.Equal (distance, Controller.ScoreCount);
		Assert.Contains (Host.Find ("Player").transform.position.z, new [] { 20f, 22f, 23f });
	}

	[Fact]
	public void WatchVideoAdds100Coins ()
	{
		// The coins start at zero here, so one video makes the label read 100.
		Fail ("tap IsClick_LF_OnWatchVideo", "wait 0.1");
		Assert.Equal ("100", Label ("TotalCoins"));
	}

	[Fact]
	public void HomeClosesTheDialogThenLoadsTheMainPage ()
	{
		// After one second the dialog is closed but GamePlay is still loaded; the main page loads
		// within the next half second.
		Fail ("tap IsClick_LF_OnHomeClick", "wait 1");
		Assert.Equal ("0,0,0", Game.Scale ("LevelDilogBox"));
		Assert.Equal ("GamePlay", Engine.scene);
		string printed = Game.Then ("wait 0.5");
		Assert.Equal ("MainPage", Engine.scene);
		// The main page's second ad controller is dropped before it can set the ads up again.
		Assert.Empty (Game.Lines (printed, "[Appodeal] initialize"));
	}

	[Fact]
	public void FacebookInviteAndShareTheBestDistance ()
	{
		string printed = Fail ("tap IsClick_Lf_FbInvite", "tap IsClick_Lf_FbShare");
		Assert.Single (Game.Lines (printed, "[FB] AppRequest"));
		// The share text must end with "is " followed by the saved best.
		Assert.Single (Game.Lines (printed, "[FB] ShareLink"), l => l.EndsWith ("is " + PlayerPrefs.GetFloat ("HighScore")));
	}

	[Theory]
	[InlineData ("tap IsClickPauseContinue", "GamePlay")]
	[InlineData ("tap IsClickPauseRetry", "GamePlay")]
	[InlineData ("tap IsClickPauseHome", "MainPage")]
	public void PauseFreezesThePlayerThenTimeAndItsButtonsAct (string button, string scene)
	{
		// The button is tapped once before Pause and once right after it, before the pause dialog
		// is open; neither tap may act, yet the player must already be frozen.
		Game.Play (Game.Running.Concat (new [] { button, "tap IsClickOnPause", button, "wait 0.1" }).ToArray ());
		Assert.True (Host.Find ("Player").GetComponent<Rigidbody> ().isKinematic);
		Assert.False (Host.Find ("Player").GetComponent<Animator> ().enabled);
		Game.Then ("wait 3");
		Assert.Equal (0, Time.timeScale);
		// Once time has stopped at 0, the same button acts: time runs again at 1 and the expected
		// scene is loaded.
		Game.Then (button, "wait 2");
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (scene, Engine.scene);
		if (scene == "GamePlay") {
			// Continue runs on; Retry starts a new run that waits for its tap to start.
			Assert.Equal (button.EndsWith ("Continue"), playermove.IsClickOnStart);
		}
	}

	[Fact]
	public void PauseRetryAfterAPaidContinueStartsAFreshRun ()
	{
		Game.Play (Game.Running);
		PlayerPrefs.SetInt ("TotalGameCoin", 400);
		// A paid Continue with exactly 400 coins, a new start, then Pause and Retry must reset the
		// distance and put the player back at z 0.
		Game.Then ("hit Obstacle", "wait 2", "tap IsClick_LF_OnContinue", "wait 2", "tap IsCLickTapToStart", "wait 1", "tap IsClickOnPause", "wait 3", "tap IsClickPauseRetry", "wait 2");
		Assert.Equal (0, Controller.ScoreCount);
		Assert.Equal (0, Host.Find ("Player").transform.position.z);
	}

	[Fact]
	public void PauseIsRefusedBeforeTheRunStarts ()
	{
		// Pause is tapped on GamePlay before tap-to-start, so the flag stays false and the pause
		// dialog keeps zero scale.
		Game.Play ("tap IsClickOnPlay", "tap IsClickOnPause", "wait 3");
		Assert.False (Replaybuttons.isPausebuttonClick);
		Assert.Equal ("0,0,0", Game.Scale ("PauseDilog"));
	}
}
