/*
 * Checks the main menu: Play starting a new run, the settings, about and exit dialogs and how they
 * block other buttons, sound toggles saved in PlayerPrefs, link buttons, the leaderboard, the
 * social login buttons, the menu pop-in and the ads. Results are read from the loaded scene,
 * object scales, component flags and the printed lines, whose prefix names the service that was
 * reached.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MainPageTests
{
	/// <summary>
	/// The four link buttons: each must open its own https URL, and none may act while the settings
	/// are open.
	/// </summary>
	static readonly string [] Links = { "tap IsClickMoreApp", "tap IsClickBirdPopLink", "tap IsClickMarbleShootMatch3", "tap IsPPbuttons" };

	[Fact]
	public void PlayLoadsGamePlayAsANewRun ()
	{
		Game.Play ("wait 0.1");
		// Set after the boot, so Play must be what clears the Continue flag back to 0.
		PlayerPrefs.SetInt ("Continue", 1);
		Game.Then ("tap IsClickOnPlay");
		Assert.Equal ("GamePlay", Engine.scene);
		Assert.Equal (0, PlayerPrefs.GetInt ("Continue"));
	}

	[Fact]
	public void SettingsOpenDimmedAndTheCrossWorksOnlyOnceTheyTakeTouches ()
	{
		// The cross tapped 0.2 s after opening does nothing, so the settings stay open and dimmed;
		// after a 0.6 s wait it closes them, and Play then works again.
		Game.Play ("tap IsClickOnSetting", "wait 0.2", "tap IsClickCrossButton", "wait 1");
		Assert.Equal ("1,1,1", Game.Scale ("SettingPage"));
		Assert.True (Host.Find ("Transbackgrounds").GetComponent<UISprite> ().enabled);
		Game.Then ("tap IsClickCrossButton", "wait 0.6");
		Assert.Equal ("0,0,0", Game.Scale ("SettingPage"));
		Game.Then ("tap IsClickOnPlay");
		Assert.Equal ("GamePlay", Engine.scene);
	}

	[Fact]
	public void ButtonsAreIgnoredWhileSettingsAreOpen ()
	{
		// With the settings open, Play, Exit, the escape key and the four links print nothing and
		// leave the exit dialog at zero scale; only the settings page's own more-apps link opens a
		// URL.
		string printed = Game.Play (new [] { "tap IsClickOnSetting", "wait 0.6", "tap IsClickOnPlay", "tap IsClickOnExit", "key escape", "wait 1.5" }.Concat (Links).ToArray ());
		Assert.Empty (Game.Lines (printed, "[SceneManager]"));
		Assert.Empty (Game.Lines (printed, "[Application]"));
		Assert.Equal ("0,0,0", Game.Scale ("ExitDilog"));
		Assert.Single (Game.Lines (Game.Then ("tap IsClickSettingMoreApp"), "[Application] OpenURL"));
	}

	[Fact]
	public void SoundAndMusicTogglesSaveAndMute ()
	{
		// Each toggle saves 1 and mutes the main page audio; the GamePlay music is muted too, so
		// the saved value carries across the scene load.
		Game.Play ("tap IsClickOnSetting", "wait 0.6", "tap IsSound_OnOff", "tap IsBackMusic_OnOff");
		Assert.Equal (1, PlayerPrefs.GetInt ("MusicONOFF"));
		Assert.Equal (1, PlayerPrefs.GetInt ("BackgroundMusiconoff"));
		Assert.True (Host.Find ("MainPage").GetComponent<AudioSource> ().mute);
		Game.Then ("tap IsClickCrossButton", "wait 0.6", "tap IsClickOnPlay", "wait 0.1");
		Assert.True (Host.Find ("Music").GetComponent<AudioSource> ().mute);
	}

	[Fact]
	public void TogglesCountOnlyInOpenSettingsAndTwoTapsTurnThemBackOn ()
	{
		// The first tap comes before the settings open and is ignored; after that, two taps on
		// each toggle bring MusicONOFF back to 0, which means sound on.
		Game.Play ("tap IsSound_OnOff", "tap IsClickOnSetting", "wait 0.6", "tap IsSound_OnOff", "tap IsBackMusic_OnOff", "tap IsSound_OnOff", "tap IsBackMusic_OnOff");
		Assert.Equal (0, PlayerPrefs.GetInt ("MusicONOFF"));
		Assert.True (MainPageButtonClick.isMusicOnOff);
		Assert.False (Host.Find ("MainPage").GetComponent<AudioSource> ().mute);
	}

	[Theory]
	[InlineData ("tap IsClickOnExit", "tap IsClickYes", "[Application] Quit")]
	[InlineData ("key escape", "tap IsclickNo", null)]
	[InlineData ("key escape", "tap IsClickRateit", "[Application] OpenURL https://play.google.com/store/apps/details?id=com.cyratix.templedancer")]
	public void ExitDialogActsOnTheFirstButtonOnly (string open, string button, string outcome)
	{
		// The dialog is opened by the Exit button or the escape key, and its three buttons are all
		// tapped after the chosen one; only the chosen one may print, and the dialog and the
		// dimmed background both close.
		string printed = Game.Play ("wait 0.5", open, "wait 1.2", button, "tap IsClickYes", "tap IsclickNo", "tap IsClickRateit", "wait 1");
		Assert.Equal (outcome == null ? new string [0] : new [] { outcome }, Game.Lines (printed, "[Application]"));
		Assert.Equal ("0,0,0", Game.Scale ("ExitDilog"));
		Assert.False (Transbackgrounds.IsTransBackgroundShowMainpage);
	}

	[Fact]
	public void AboutOpensAndCloses ()
	{
		Game.Play ("tap IsClickOnAbout", "wait 0.5");
		Assert.Equal ("1,1,1", Game.Scale ("AboutPage"));
		Game.Then ("tap IsAboutExit", "wait 0.5");
		Assert.Equal ("0,0,0", Game.Scale ("AboutPage"));
		Assert.False (Transbackgrounds.IsTransBackgroundShowMainpage);
	}

	[Fact]
	public void LinksOpenTheirPages ()
	{
		Assert.Equal (4, Game.Lines (Game.Play (Links), "[Application] OpenURL https://").Distinct ().Count ());
	}

	[Fact]
	public void LeaderboardShowsTheBestScoreReported ()
	{
		// Fails a run, goes home and opens the leaderboard; the report line's third
		// space-separated field, such as 124 in "ReportScore 124 ...", must match the best on the
		// show line.
		string printed = Game.Play (Game.Running.Concat (new [] { "hit Obstacle", "wait 2.5", "tap IsClick_LF_OnHomeClick", "wait 2", "tap IsLeaderbord" }).ToArray ());
		string best = Game.Lines (printed, "[PlayGames] ReportScore").Single ().Split (' ') [2];
		Assert.Equal ("[PlayGames] ShowLeaderboardUI YOUR_LEADERBOARD_ID best " + best, Game.Lines (printed, "[PlayGames] Show").Single ());
	}

	[Fact]
	public void FacebookConnectSwapsTheButtonsAndDisconnectSwapsThemBack ()
	{
		// Logging in hides the connect button and enables disconnect; disconnecting swaps them
		// back.
		Assert.Single (Game.Lines (Game.Play ("wait 0.1", "tap FBconnect", "wait 0.1"), "[FB] LogIn"));
		Assert.False (Host.Find ("FbConnect").GetComponent<UISprite> ().enabled);
		Assert.True (Host.Find ("FbDisconnect").GetComponent<BoxCollider> ().enabled);
		Game.Then ("tap FBDisconnect", "wait 0.1");
		Assert.True (Host.Find ("FbConnect").GetComponent<BoxCollider> ().enabled);
		Assert.False (Host.Find ("FbDisconnect").GetComponent<UISprite> ().enabled);
	}

	[Fact]
	public void MenuButtonsPopIn ()
	{
		var buttons = new [] { "SettingButton", "LeaderboardButton", "MoreAppsButton", "AboutButton", "PolicyButton", "ExitButton" };
		// At 0.25 s the settings button is still at 1.5 scale, and a second later all six buttons
		// are at 1.
		Game.Play ("wait 0.25");
		Assert.Equal ("1.5,1.5,1.5", Game.Scale ("SettingButton"));
		Game.Then ("wait 1");
		Assert.All (buttons, b => Assert.Equal ("1,1,1", Game.Scale (b)));
	}

	[Fact]
	public void BannerShowsAtStartAndTheAdControllerIsKept ()
	{
		Assert.NotEmpty (Game.Lines (Game.Play ("wait 0.1"), "[Appodeal] show BANNER_BOTTOM"));
		// The ad controller's static instance and its object must still exist after GamePlay has
		// loaded.
		Game.Then ("tap IsClickOnPlay", "wait 0.1");
		Assert.True (AppodealAdController._instance);
		Assert.NotNull (Host.Find ("AppodealAdController"));
	}

	[Fact]
	public void Level2LoadLoadsBuildIndexOne ()
	{
		Game.Play ("tap Level2Load");
		Assert.Equal ("GamePlay", Engine.scene);
	}
}
