using System.Collections.Generic;
using System.Linq;
using GoogleMobileAds.Api;
using TheNextFlow.UnityPlugins;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static state, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// One test a job of the game, on the example's scene through the frame step.
/// </summary>
public class GameTests {
	/// <summary>
	/// Field initializers run before the constructor body, so the scene exists before the
	/// constructor's frame; xUnit builds a new instance per test, so each test loads its own scene.
	/// </summary>
	readonly WorldController world = Scene.Load (1);

	public GameTests () {
		Scene.Frames (1);
	}

	// Starts a run and lets the bird fall onto the ground and the explosion's second pass.
	static void Crash () {
		Scene.Tap ();
		Scene.Frames (180);
	}

	static bool Shown (string tag) {
		return GameObject.FindGameObjectWithTag (tag).transform.localScale.x != 0;
	}

	static string TextOf (string tag) {
		return GameObject.FindGameObjectWithTag (tag).GetComponent<Text> ().text;
	}

	[Fact]
	public void SceneStartLaysTheWorldAndStartsTheBanner () {
		// Scene.Load makes Ground and Background only as prefabs outside the scene, so these
		// counts are of copies made in the first frame.
		Assert.Equal (2, GameObject.FindGameObjectsWithTag ("Ground").Length);
		Assert.Equal (3, GameObject.FindGameObjectsWithTag ("Background").Length);
		Assert.True (Shown ("TapAnywhere"));
		Assert.False (Shown ("PauseButton"));
		Assert.Equal ("1", TextOf ("LifeBox"));
		Assert.True (BannerAd.created);
		Assert.Equal (1, BannerAd.banner.loads);
	}

	[Fact]
	public void TapStartsARunOnlyOnceRestartIsSet () {
		// Shown on purpose, so the assertion below checks that the starting tap hides it.
		GameObject.FindGameObjectWithTag ("RewardPanel").transform.localScale = new Vector3 (1, 1, 1);
		Scene.Tap ();
		Assert.True (world.running);
		Assert.False (Shown ("TapAnywhere"));
		Assert.False (Shown ("RewardPanel"));
		Assert.True (Shown ("PauseButton"));
		Scene.Frames (180);
		// After the crash a tap leaves the run stopped. After resetGame, a tap in the same frame
		// still does nothing; only after two more frames does a tap start the run.
		Scene.Tap ();
		Assert.False (world.running);
		world.resetGame ();
		Scene.Tap ();
		Assert.False (world.running);
		Scene.Frames (2);
		Scene.Tap ();
		Assert.True (world.running);
	}

	[Fact]
	public void RunningFramesShowTimePointsLevelAndScrollTheWorld () {
		Scene.Tap ();
		// 3725 s is 1 h, 2 min and 5 s, printed as 01:02:05. 45 points give level 3 and a speed of
		// 0.1545, against 0.15 at level 1 after a new game.
		world.Timespan = 3725;
		world.Points = 45;
		Scene.Frames (1);
		Assert.Equal ("01:02:05", TextOf ("TimeBox"));
		Assert.Equal ("45", TextOf ("PointBox"));
		Assert.Equal (3, world.level);
		Assert.Equal (0.1545f, world.GameSpeed, 4);
		// A tap every half second holds the bird between the obstacles' heights.
		GameObject coin = null, obstacle = null;
		// Each pass is a tap frame plus 29 frames, half a second. With flapSpeed 1.75 and gravity
		// 7, the bird rises for 0.25 s and is back at its starting height at 0.5 s.
		for (int i = 0; i < 20 && !(coin && obstacle); i++) {
			Scene.Tap ();
			Scene.Frames (29);
			coin = GameObject.FindGameObjectWithTag ("Coin");
			obstacle = GameObject.FindGameObjectWithTag ("Obstacle");
		}
		float coinX = coin.transform.position.x, obstacleX = obstacle.transform.position.x;
		Scene.Frames (1);
		Assert.Equal (coinX - world.GameSpeed, coin.transform.position.x, 3);
		Assert.Equal (obstacleX - world.GameSpeed, obstacle.transform.position.x, 3);
		// The last ground and sky obstacle prefabs are picked too; the bird is moved clear of them.
		world.GroundCollidables [1].name = "LastGround";
		world.SkyCollidables [1].name = "LastSky";
		// At x -100 the bird's box overlaps nothing, so the 1200 frames, 20 s, run without a
		// crash.
		GameObject.FindGameObjectWithTag ("GameController").transform.position = new Vector3 (-100, 0, 0);
		HashSet<string> spawned = new HashSet<string> ();
		for (int i = 0; i < 1200; i++) {
			Scene.Frames (1);
			// Copies keep their prefab's name, so the renamed prefabs show up here by name.
			spawned.UnionWith (Engine.scene.Select (g => g.name));
		}
		Assert.Contains ("LastGround", spawned);
		Assert.Contains ("LastSky", spawned);
	}

	[Fact]
	public void PlayerFlapsTakesCoinsAndCrashesOnTheGround () {
		Scene.Tap ();
		GameObject player = GameObject.FindGameObjectWithTag ("GameController");
		Assert.True (player.transform.position.y > 1);
		world.Coin.transform.position = player.transform.position;
		// The coin prefab is moved onto the bird first, so its copy overlaps the bird in the next
		// frame; the coin is destroyed at that frame's end, hence false at once.
		GameObject coin = (GameObject)Object.Instantiate (world.Coin);
		Scene.Frames (1);
		Assert.Equal (1, world.Points);
		Assert.False (coin);
		Scene.Frames (30);
		// Over these 32 frames the speeds sum to 32 × 1.75 - 7 × 496/60, about -1.87, so the bird
		// ends about 1.87/60, or 0.03, below y 1.
		Assert.True (player.transform.position.y < 1);
		Scene.Frames (60);
		// Within 60 more frames the falling bird reaches the ground and is left at zero scale.
		Assert.False (world.running);
		Assert.Equal (0, player.transform.localScale.x);
	}

	[Fact]
	public void CrashLosesALifeAndEndsTheGameAtNone () {
		Scene.Tap ();
		Scene.Frames (90);
		// 90 frames after the tap the bird has crashed: the banner has loaded a second time and
		// the explosion has sounded, but the game-over panel appears only by 150 frames.
		Assert.Equal (2, BannerAd.banner.loads);
		Assert.Contains ("sound Explosion", Engine.events);
		Assert.False (Shown ("GameOver"));
		Scene.Frames (60);
		Assert.True (Shown ("GameOver"));
		Assert.False (Shown ("SubmitScoreButton"));

		world.startRewardVideo ();
		// The watched video gives lives, so the crash below costs only one and keeps points and
		// time; the crashed bird's object is gone and a new controller takes its place.
		RewardBasedVideoAd.Instance.End (true);
		Scene.Frames (2);
		world.Points = 7;
		GameObject player = GameObject.FindGameObjectWithTag ("GameController");
		int lives = int.Parse (TextOf ("LifeBox"));
		Crash ();
		Assert.Equal (3, BannerAd.banner.loads);
		Assert.Equal ((lives - 1).ToString (), TextOf ("LifeBox"));
		Assert.Equal (7, world.Points);
		Assert.True (world.Timespan > 2);
		Assert.True (Shown ("TapAnywhere"));
		Assert.False (Shown ("GameOver"));
		Assert.False (player);
		Assert.True (GameObject.FindGameObjectWithTag ("GameController"));

		while (!Shown ("GameOver"))
			Crash ();
		Assert.True (Shown ("SubmitScoreButton"));
	}

	[Fact]
	public void NewGameBringsBackFirstRunValues () {
		Scene.Tap ();
		world.Points = 45;
		Scene.Frames (180);
		world.resetGame ();
		Scene.Frames (3);
		Assert.Equal (0, world.Points);
		Assert.Equal (0, world.Timespan);
		Assert.Equal ("1", TextOf ("LifeBox"));
		Assert.Equal ("00:00:00", TextOf ("TimeBox"));
		Assert.Equal (1, world.level);
		Assert.Equal (0.15f, world.GameSpeed);
		Assert.False (Shown ("GameOver"));
		Assert.True (Shown ("TapAnywhere"));
		Scene.Tap ();
		Assert.True (world.running);
		world.Points = 45;
		Scene.Frames (1);
		Assert.Equal (0.1545f, world.GameSpeed, 4);
	}

	[Fact]
	public void PauseStopsARunAndATapResumesIt () {
		Scene.Tap ();
		Scene.Frames (10);
		float time = world.Timespan;
		world.PauseGame ();
		Scene.Frames (30);
		Assert.False (world.running);
		Assert.Equal (time, world.Timespan);
		Assert.True (Shown ("TapAnywhere"));
		Assert.False (Shown ("PauseButton"));
		Scene.Tap ();
		Assert.True (world.running);
		Assert.False (Shown ("TapAnywhere"));
		Assert.True (Shown ("PauseButton"));
		// After the game is over, pausing does nothing, so a tap does not resume.
		Scene.Frames (180);
		world.PauseGame ();
		Scene.Tap ();
		Assert.False (world.running);
	}

	[Fact]
	public void RewardVideoWatchedGivesLivesAndClosedEarlyNone () {
		world.Points = 5;
		Crash ();
		// A video that fails to load brings the game-over panel back.
		RewardBasedVideoAd.Instance.offline = true;
		world.startRewardVideo ();
		Assert.False (Shown ("LoadingPanel"));
		Assert.True (Shown ("GameOver"));
		RewardBasedVideoAd.Instance.offline = false;
		world.startRewardVideo ();
		Assert.True (RewardBasedVideoAd.Instance.shown);
		Assert.False (Shown ("GameOver"));
		// Closed early, the video gives no lives; the No Lives dialog opens, and its Ok brings
		// back the game-over panel.
		RewardBasedVideoAd.Instance.End (false);
		Assert.Equal ("No Lives", MobileNativePopups.dialog);
		MobileNativePopups.Press ("Ok");
		Assert.True (Shown ("GameOver"));

		world.startRewardVideo ();
		RewardBasedVideoAd.Instance.End (true);
		Scene.Frames (2);
		string lives = TextOf ("LifeBox");
		Assert.Contains (lives, new[] { "2", "3" });
		Assert.Equal ("You received " + lives + " Lives!", TextOf ("RewardText"));
		Assert.True (Shown ("RewardPanel"));
		Assert.Null (MobileNativePopups.dialog);
		Assert.Equal (5, world.Points);
		Assert.False (Shown ("GameOver"));
		// A destroyed controller, as when the scene is left, no longer gets the shared video's events.
		Object.Destroy (world.gameObject);
		Scene.Frames (1);
		RewardBasedVideoAd.Instance.LoadAd (new AdRequest.Builder ().Build (), "unit");
		Assert.False (RewardBasedVideoAd.Instance.shown);
	}

	[Fact]
	public void SubmitScoreReportsItAndOffersAPost () {
		world.Points = 12;
		GameObject.FindGameObjectWithTag ("SubmitScoreButton").transform.localScale = new Vector3 (1, 1, 1);
		world.postLeaderboard ();
		// With the player signed in, as Engine.Reset leaves it, the score is kept under the points
		// leaderboard id.
		Assert.Equal (new long[] { 12 }, Social.scores [GPGSIds.leaderboard_points_leaderboard]);
		Assert.False (Shown ("SubmitScoreButton"));
		MobileNativePopups.Press ("Yes");
		Assert.Contains (Engine.events, e => e.StartsWith ("shared ") && e.Contains (" I just scored 12 on "));
		// Signed out, ReportScore passes false to its callback, and the game opens the Cannot save
		// dialog.
		LocalUser.SignOut ();
		world.postLeaderboard ();
		Assert.Equal ("Cannot save", MobileNativePopups.dialog);
	}

	[Fact]
	public void LeaderboardShowsTheRecordedScores () {
		world.Points = 12;
		world.postLeaderboard ();
		world.leaderboard ();
		Assert.Equal ("leaderboard " + GPGSIds.leaderboard_points_leaderboard + ": 12", Engine.events.Last ());
	}

	[Fact]
	public void MainMenuAsksForTheMenuScene () {
		world.MainMenu ();
		Assert.Contains ("scene Menu", Engine.events);
	}

	[Fact]
	public void QuitAsksTheEngineToQuit () {
		world.quitGame ();
		Assert.Contains ("quit", Engine.events);
	}

	[Fact]
	public void BannerLoadsAtTheBottomReloadsAndHides () {
		BannerAd.MakeBanner ();
		Assert.Equal (AdPosition.Bottom, BannerAd.banner.position);
		Assert.Equal (1, BannerAd.banner.loads);
		Assert.True (BannerAd.banner.shown);
		BannerAd.reloadAds ();
		Assert.Equal (2, BannerAd.banner.loads);
		BannerAd.Destroy ();
		Assert.False (BannerAd.banner.shown);
	}

	[Fact]
	public void BirdIconPingPongsThroughItsSprites () {
		// Clears the scene the constructor built, leaving only this bird; each 0.05 s step then
		// shows the next sprite, turning back at either end.
		Engine.Reset ();
		GameObject bird = new GameObject ("Bird");
		Image icon = bird.AddComponent<Image> ();
		Sprite[] sprites = { new Sprite (), new Sprite (), new Sprite (), new Sprite () };
		bird.AddComponent<flapper> ().birdImages = sprites;
		List<int> shown = new List<int> ();
		for (int i = 0; i < 7; i++) {
			Engine.Step (0.05f);
			shown.Add (System.Array.IndexOf (sprites, icon.sprite));
		}
		Assert.Equal (new[] { 1, 2, 3, 2, 1, 0, 1 }, shown);
	}
}
