// The host's part: loads the game's scene, runs frames of 1/60 s, turns typed commands into taps,
// button clicks and the player's answers to dialogs and videos, and prints what the screen shows.
using System;
using System.Linq;
using GoogleMobileAds.Api;
using TheNextFlow.UnityPlugins;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

static class Program {
	/// <summary>
	/// Each name is a public method of WorldController that Run calls by reflection with no
	/// arguments, so a name here must match one exactly; the usage line prints the same list.
	/// </summary>
	static readonly string[] buttons = { "PauseGame", "resetGame", "startRewardVideo", "postLeaderboard", "leaderboard", "MainMenu", "quitGame" };
	/// <summary>
	/// Show looks up each of these tags, all of which Scene.Load makes, and counts a panel as shown
	/// while its x scale is not 0.
	/// </summary>
	static readonly string[] panels = { "TapAnywhere", "PauseButton", "RewardPanel", "GameOver", "SubmitScoreButton", "StatsPanel", "TopPanel", "LoadingPanel" };

	static void Main (string[] args) {
		int seed;
		// A number given as the first argument seeds the engine's Random, so the same seed and the
		// same commands replay the same run; without one, the tick count varies each run.
		WorldController world = Scene.Load (args.Length > 0 && int.TryParse (args [0], out seed) ? seed : Environment.TickCount);
		// One frame runs every behaviour's Start before the first screen is printed.
		Scene.Frames (1);
		bool quit = Show (world);
		string line;
		while (!quit && (line = Console.ReadLine ()) != null) {
			if (Run (world, line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)))
				quit = Show (world);
			else
				Console.WriteLine ("usage: tap | wait N | click " + string.Join ("|", buttons) + " | press LABEL | video watched|closed | signout");
		}
	}

	/// <summary>
	/// Returns false only for a command it cannot parse, and Main then prints the usage and skips
	/// Show. Tap and wait step frames themselves; the other commands act between frames and are
	/// followed by one frame, so that what they set going shows.
	/// </summary>
	static bool Run (WorldController world, string[] words) {
		string command = words.Length > 0 ? words [0] : "";
		// arg is null unless there are exactly two words, so int.TryParse and the checks below
		// fail and "wait" or "click" alone gives the usage.
		string arg = words.Length == 2 ? words [1] : null;
		int count;
		if (command == "tap" && words.Length == 1) {
			Scene.Tap ();
			return true;
		}
		if (command == "wait" && int.TryParse (arg, out count) && count >= 0) {
			Scene.Frames (count);
			return true;
		}
		if (command == "click" && buttons.Contains (arg))
			typeof (WorldController).GetMethod (arg).Invoke (world, null);
		else if (command == "press" && arg != null)
			MobileNativePopups.Press (arg);
		else if (command == "video" && (arg == "watched" || arg == "closed"))
			RewardBasedVideoAd.Instance.End (arg == "watched");
		else if (command == "signout" && words.Length == 1)
			LocalUser.SignOut ();
		else
			return false;
		Scene.Frames (1);
		return true;
	}

	// Prints what the game asked of the engine and plug-ins since the last command, then the screen.
	static bool Show (WorldController world) {
		// Read before the list is cleared; once it is true, Main stops reading commands.
		bool quit = Engine.events.Contains ("quit");
		foreach (string what in Engine.events)
			Console.WriteLine (what);
		Engine.events.Clear ();
		GameObject player = GameObject.FindGameObjectWithTag ("GameController");
		Console.WriteLine ("lives " + Texts ("LifeBox") + " | points " + Texts ("PointBox") + " | time " + Texts ("TimeBox")
			+ " | level " + world.level + " | speed " + world.GameSpeed.ToString ("0.0000"));
		Console.WriteLine ("shown " + string.Join (" ", panels.Where (p => GameObject.FindGameObjectWithTag (p).transform.localScale.x != 0))
			+ " | coins " + GameObject.FindGameObjectsWithTag ("Coin").Length + " | obstacles " + GameObject.FindGameObjectsWithTag ("Obstacle").Length
			+ " | player height " + (player ? player.transform.position.y.ToString ("0.00") : "-")
			+ " | banner loads " + (BannerAd.banner == null ? 0 : BannerAd.banner.loads)
			+ " | bird " + GameObject.FindGameObjectWithTag ("Bird").GetComponent<Image> ().sprite?.name);
		return quit;
	}

	/// <summary>
	/// Scene.Load makes two PointBox and two TimeBox texts, so each of these prints two values
	/// joined by a space.
	/// </summary>
	static string Texts (string tag) {
		return string.Join (" ", GameObject.FindGameObjectsWithTag (tag).Select (g => g.GetComponent<Text> ().text));
	}
}
