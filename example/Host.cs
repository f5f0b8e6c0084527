// The host: does what the Unity editor and player would. It lays out the two scenes with every
// script placed and its public fields wired, and runs frames for the commands it is given.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Scenes are given to Engine as build methods. Every command the program reads goes through Run,
/// which turns it into input for one frame, or into several frames for swipe and wait.
/// </summary>
public static class Host
{
	public static void Boot ()
	{
		// float.TryParse in wait and the timeScale printed by look both use the current culture.
		// Fixing it to invariant makes "wait 0.5" parse, and numbers print, the same on every
		// machine.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// Reset comes before the scenes are added because it clears the scene list along with all
		// objects and saved prefs. Calling Boot again therefore restarts from nothing.
		Engine.Reset ();
		Engine.AddScene ("MainPage", MainPage);
		Engine.AddScene ("GamePlay", GamePlay);
		// Load builds MainPage at once, but its scripts get Start only at the beginning of the
		// first frame.
		Engine.Load ("MainPage");
	}

	/// <summary>
	/// Each frame advances 1/60 s. With Engine's 0.02 s physics step at timeScale 1, the first
	/// frame has no FixedUpdate and later frames give five steps for every six frames.
	/// </summary>
	public static void Frame (Action input = null) => Engine.Frame (1f / 60, input);

	/// <summary>Runs one command in the next frame (wait runs its own frames).</summary>
	public static void Run (string line)
	{
		// The line is split at the first space only, so the argument keeps any spaces of its own.
		// A command with no argument gets an empty argument.
		var words = line.Split (' ', 2);
		string arg = words.Length > 1 ? words [1] : "";
		// Each contact word maps to the Unity message it delivers. For any other word,
		// FirstOrDefault on this tuple array gives a default tuple whose Item2 is null, so contact
		// stays null.
		var contacts = new [] { ("hit", "OnCollisionEnter"), ("leave", "OnCollisionExit"), ("enter", "OnTriggerEnter"), ("exit", "OnTriggerExit") };
		string contact = contacts.FirstOrDefault (c => c.Item1 == words [0]).Item2;
		Action input = null;
		switch (words [0]) {
		case "tap":
			input = () => Tap (arg);
			break;
		case "swipe":
			// Each swipe is a 200-pixel drag from the screen centre. Up adds 200 to y, since
			// Unity's mouse position counts y upward.
			var moves = new [] { ("up", 0, 200), ("down", 0, -200), ("left", -200, 0), ("right", 200, 0) };
			var move = moves.FirstOrDefault (m => m.Item1 == arg);
			// A default tuple has a null name, and that marks an unknown direction.
			if (move.Item1 != null) {
				// Swipe runs its own two frames, so the return skips the single frame at the end
				// of Run.
				Swipe (move.Item2, move.Item3);
				return;
			}
			Console.WriteLine ("unknown swipe " + arg);
			break;
		case "key":
			if (arg == "escape") {
				// Only Escape is known. It counts as pressed for the next frame and is cleared at
				// the end of that frame.
				Input.keyDown = KeyCode.Escape;
			} else {
				Console.WriteLine ("unknown key " + arg);
			}
			break;
		case "wait":
			if (float.TryParse (arg, out float seconds)) {
				// Seconds become a count of 1/60 s frames, rounded to nearest: "wait 0.5" runs 30
				// frames and "wait 0.01" runs 1. Zero or negative runs none.
				for (int i = (int)Math.Round (seconds * 60); i > 0; i--) {
					Frame ();
				}
				return;
			}
			Console.WriteLine ("unknown wait " + arg);
			break;
		case "look":
			Look ();
			break;
		case "prefs":
			// SortedDictionary yields keys alphabetically, so prefs print in a stable order.
			foreach (var p in PlayerPrefs.saved) {
				Console.WriteLine (p.Key + "=" + p.Value);
			}
			break;
		default:
			if (contact == null) {
				Console.WriteLine ("unknown command " + line);
				break;
			}
			// The lookup runs inside the frame, after its physics steps, so it sees the objects as
			// they are at that point. Player is found by name, not by tag, and both objects must
			// be active.
			input = () => {
				var player = Find ("Player");
				var other = Find (arg);
				if (player == null || other == null) {
					Console.WriteLine ("no active object " + (player == null ? "Player" : arg));
				} else {
					Engine.Contact (player, other, contact);
				}
			};
			break;
		}
		// Every command that reaches here gets one frame, with its input if it built one. Unknown
		// commands and bad arguments print a message and still advance time by this frame.
		Frame (input);
	}

	/// <summary>A UI tap: the public method of that name on the one active script that has it.</summary>
	static void Tap (string method)
	{
		// Scripts are searched in object creation order and then component order. When several
		// active scripts declare the method, the one built first gets the tap; disabled scripts
		// still count.
		var script = Engine.objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<MonoBehaviour> ())
			.FirstOrDefault (m => Handler (m, method) != null);
		if (script == null) {
			Console.WriteLine ("no active script has " + method);
		} else {
			Handler (script, method).Invoke (script, null);
		}
	}

	/// <summary>
	/// Only a public, parameterless instance method declared on the script's own class matches.
	/// Inherited methods and private ones such as the scripts' Start and Update are not reachable.
	/// </summary>
	static MethodInfo Handler (MonoBehaviour script, string method) => script.GetType ().GetMethod (method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);

	/// <summary>
	/// Press at the screen centre for a frame, release moved by (dx, dy) the next. On the release the
	/// touch surface's button event comes first, when its collider is on.
	/// </summary>
	public static void Swipe (float dx, float dy)
	{
		// Integer division: with the 720 by 1280 screen the centre is (360, 640).
		var centre = new Vector3 (Screen.width / 2, Screen.height / 2, 0);
		Input.mousePosition = centre;
		Input.mouseDown = true;
		// The press frame runs first, so scripts reading GetMouseButtonDown see the start point
		// before the release position is set.
		Frame ();
		// The surface is picked after the press frame, whose Update may have changed which objects
		// are active. It is the first active object with a SwipeButtonCheck, or null.
		var surface = Engine.objects.Select (o => o.GetComponent<SwipeButtonCheck> ()).FirstOrDefault (s => s != null && s.gameObject.activeInHierarchy);
		Input.mousePosition = centre + new Vector3 (dx, dy, 0);
		Input.mouseUp = true;
		Frame (() => {
			// The collider is read at release time. TransBackground switches it with its flag, so
			// a swipe made while the flag is off reaches only the mouse state.
			if (surface != null && surface.GetComponent<BoxCollider> ().enabled) {
				surface.IsPresssUp ();
			}
		});
	}

	/// <summary>
	/// Only active objects are found, and when names repeat the first one created wins. An inactive
	/// Player makes contact commands report it as missing.
	/// </summary>
	public static GameObject Find (string name) => Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);

	static void Look ()
	{
		Console.WriteLine ("scene " + Engine.scene + " timeScale " + Time.timeScale);
		foreach (var o in Engine.objects.Where (o => o.activeInHierarchy)) {
			string line = o.name;
			// The text comes from this program's Vector3.ToString, which prints up to three
			// decimals joined by commas. A scale of exactly one prints "1,1,1" and is left out.
			if (o.transform.localScale.ToString () != "1,1,1") {
				line += " scale=" + o.transform.localScale;
			}
			var body = o.GetComponent<Rigidbody> ();
			if (body != null) {
				line += " pos=" + o.transform.position + " velocity=" + body.velocity;
			}
			var sprite = o.GetComponent<UISprite> ();
			var label = o.GetComponent<UILabel> ();
			var collider = o.GetComponent<Collider> ();
			var camera = o.GetComponent<Camera> ();
			var audio = o.GetComponent<AudioSource> ();
			var animator = o.GetComponent<Animator> ();
			line += sprite != null ? " sprite=" + OnOff (sprite.enabled) : "";
			line += label != null ? (label.enabled ? " label=\"" + label.text + "\"" : " label=off") : "";
			line += collider != null ? " collider=" + OnOff (collider.enabled) : "";
			line += camera != null ? " camera=" + OnOff (camera.enabled) : "";
			line += audio != null ? " mute=" + OnOff (audio.mute) : "";
			// An animator parameter that was never set reads 0.
			line += animator != null ? " anim=" + animator.GetInteger ("LadyGaga") : "";
			Console.WriteLine (line);
		}
		// lastLabel is cleared only by Reset, so the last OnGUI label keeps printing even after
		// its script stops drawing.
		if (GUI.lastLabel != null) {
			Console.WriteLine ("GUI \"" + GUI.lastLabel + "\"");
		}
	}

	static string OnOff (bool on) => on ? "on" : "off";

	static GameObject Make (string name, float scale = 1, GameObject parent = null)
	{
		var o = new GameObject (name);
		// Scale 0 is given to dialogs and button groups that start closed; SettingOperations, for
		// one, opens its page by scaling it to 1.
		o.transform.localScale = new Vector3 (scale, scale, scale);
		if (parent != null) {
			// Parenting makes activeInHierarchy follow the parent, so deactivating a dialog also
			// deactivates its buttons. Scale is not inherited.
			o.transform.SetParent (parent.transform);
		}
		return o;
	}

	/// <summary>An NGUI sprite; a button also has the collider that takes its touches.</summary>
	static GameObject Sprite (string name, bool button = false, GameObject parent = null)
	{
		var o = Make (name, 1, parent);
		o.AddComponent<UISprite> ();
		if (button) {
			// Only buttons get a BoxCollider, the component that TransBackground and
			// Transbackgrounds switch together with the sprite.
			o.AddComponent<BoxCollider> ();
		}
		return o;
	}

	static UILabel Label (string name, GameObject parent = null) => Make (name, 1, parent).AddComponent<UILabel> ();

	static void MainPage ()
	{
		Make ("AppodealAdController").AddComponent<AppodealAdController> ();
		// Within a frame, Start, FixedUpdate and Update reach scripts in the order their objects
		// and components are added here.
		var page = Make ("MainPage");
		page.AddComponent<AudioSource> ();
		page.AddComponent<MainPageButtonClick> ();
		page.AddComponent<MainPage_uimanager> ().AboutPage = Make ("AboutPage", 0);
		page.AddComponent<SettingOperations> ().SettingPage = Make ("SettingPage", 0);
		var exit = page.AddComponent<ExitDilog> ();
		exit.ExitDilogspage = Make ("ExitDilog", 0);
		exit.Yes_Button = Sprite ("Yes", true, exit.ExitDilogspage);
		exit.No_Buttons = Sprite ("No", true, exit.ExitDilogspage);
		exit.Rateit_Buttons = Sprite ("Rateit", true, exit.ExitDilogspage);
		var settingButtons = page.AddComponent<SettingBackdilogs> ();
		settingButtons.SettingButtons = Make ("SettingButton", 0);
		settingButtons.leaderbord = Make ("LeaderboardButton", 0);
		settingButtons.Moreapps = Make ("MoreAppsButton", 0);
		var exitButtons = page.AddComponent<ExitBackDilogs> ();
		exitButtons.About = Make ("AboutButton", 0);
		exitButtons.PrivecyPolicy = Make ("PolicyButton", 0);
		exitButtons.Exit = Make ("ExitButton", 0);
		page.AddComponent<FbScript> ();
		page.AddComponent<LevelLoad> ();
		Sprite ("Transbackgrounds", true).AddComponent<Transbackgrounds> ();
		Sprite ("FbConnect", true).AddComponent<Fbconnectshow> ();
		Sprite ("FbDisconnect", true).AddComponent<Fbdisconnectshow> ();
	}

	static void GamePlay ()
	{
		// First, so that its Start resets the distance before playermove picks its speed from it.
		Make ("Controller").AddComponent<Controller> ();
		// Player gets both the tag that curvedpaths checks and the name that contact commands look
		// up.
		var player = Make ("Player");
		player.tag = "Player";
		player.AddComponent<Rigidbody> ();
		player.AddComponent<Animator> ();
		player.AddComponent<AudioSource> ();
		// Trigger messages hand each side the other's Collider, so curvedpaths gets this one. The
		// trigger objects built below have none, so the player's scripts receive null for them.
		player.AddComponent<Collider> ();
		player.AddComponent<PlayerActivity> ();
		player.AddComponent<playermove> ().JumpClip = new AudioClip ("Jump");
		var camera = Make ("Camera");
		camera.AddComponent<Camera> ();
		camera.AddComponent<MainCameraOnOff> ();
		var music = Make ("Music");
		music.AddComponent<AudioSource> ();
		music.AddComponent<GameSoundONOff> ();

		var ui = Make ("UI");
		var pause = ui.AddComponent<UIManager> ();
		pause.PauseDilogs = Make ("PauseDilog", 0);
		pause.PauseHome = Sprite ("PauseHome", true, pause.PauseDilogs);
		pause.PauseRetry = Sprite ("PauseRetry", true, pause.PauseDilogs);
		pause.PauseContinue = Sprite ("PauseContinue", true, pause.PauseDilogs);
		var fail = ui.AddComponent<LevelFail> ();
		var box = fail.LevelDilogBox = Make ("LevelDilogBox", 0);
		fail.TryAgainText = Make ("TryAgainText", 0, box);
		fail.RetryButtons = Sprite ("RetryButton", true, box);
		fail.WatchVideo = Sprite ("WatchVideo", true, box);
		fail.SaveMe = Sprite ("SaveMe", true, box);
		fail.LHome = Sprite ("LHome", true, box);
		fail.Finvite = Sprite ("FbInvite", true, box);
		fail.FShare = Sprite ("FbShare", true, box);
		fail.CurrentDistance = Label ("CurrentDistance", box);
		fail.HighScore = Label ("HighScore", box);
		fail.TotalCoins = Label ("TotalCoins", box);
		ui.AddComponent<LevelFailButtonsClick> ();
		ui.AddComponent<Replaybuttons> ();
		ui.AddComponent<HelpScripts> ();
		ui.AddComponent<LeftRightButtonCheck> ();
		ui.AddComponent<FbScript> ();
		ui.AddComponent<FPSDisplay> ();

		var start = Sprite ("TapToStart", true);
		// BestDistance is a child of TapToStart, so it is inactive whenever TapToStart is
		// deactivated.
		start.AddComponent<TapTostart> ().BestDistance = Label ("BestDistance", start);
		var surface = Sprite ("TouchSurface", true);
		surface.AddComponent<TransBackground> ();
		surface.AddComponent<SwipeButtonCheck> ();
		Sprite ("UpHelp").AddComponent<Uphelpshow> ();
		Sprite ("DownHelp").AddComponent<Downhelpshow> ();
		Sprite ("LeftHelp").AddComponent<LeftHelpshow> ();
		Sprite ("RightHelp").AddComponent<RightHelpshow> ();
		Sprite ("HelpText").AddComponent<HelpTextShow> ();
		var airPrompt = Sprite ("AirHelpPrompt", true);
		airPrompt.AddComponent<AirHelpcheck> ();
		Sprite ("AirHelpLeft", false, airPrompt);
		Sprite ("AirHelpRight", false, airPrompt);
		Sprite ("HUD").AddComponent<ObjectEnableDesible> ();
		// Label returns the UILabel, so .gameObject leads back to its object to add the script.
		Label ("HUDText").gameObject.AddComponent<TextObjectEnableDisable> ();

		var plane = Make ("Plane");
		plane.tag = "Plane";
		// Ground is added by the host, not the game, and needs the Player reference to report the
		// first landing.
		plane.AddComponent<Ground> ().Player = player;
		var obstacle = Make ("Obstacle");
		obstacle.tag = "Obstacle";
		obstacle.AddComponent<Obstaclescripts> ();
		Make ("DownPlate").AddComponent<DownPlate> ();
		Make ("LevelOuter").AddComponent<TouchLevelFail> ();
		Make ("Ramp").AddComponent<ForceApplyhere> ();
		var jumpDown = Make ("JumpDown");
		jumpDown.AddComponent<AudioSource> ();
		jumpDown.AddComponent<JumpDown> ().Flyingsound = new AudioClip ("Flying");
		Make ("CurvedPath").AddComponent<curvedpaths> ();
		Make ("TrigerUp").AddComponent<TrigerUp> ();
		Make ("TrigerDown").AddComponent<TrigerDown> ();
		Make ("TrigerLeft").AddComponent<Trigerleft> ();
		Make ("TrigerRight").AddComponent<TrigerRight> ();
		Make ("AirHelp").AddComponent<AirHelpShow> ();
	}

	/// <summary>
	/// The player starts standing on the plane. With no physics here, the plane reports that
	/// contact at the first physics step, as Unity's physics would.
	/// </summary>
	class Ground : MonoBehaviour
	{
		public GameObject Player;
		/// <summary>
		/// Set after the first contact, so the landing is reported once per scene load; a reload
		/// builds a fresh Ground.
		/// </summary>
		bool touched;

		void FixedUpdate ()
		{
			// The first physics step comes in the second frame at 60 frames a second, so every
			// script's Start has run before this contact arrives.
			if (!touched) {
				touched = true;
				Engine.Contact (Player, gameObject, "OnCollisionEnter");
			}
		}
	}
}
