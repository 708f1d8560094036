/*
 * Runs the side-scrolling play loop. While running, each frame moves the tracked grounds,
 * backgrounds, coins and obstacles left by GameSpeed, recycles or destroys those past the left
 * edge, and spawns new ones on random schedules measured against Timespan. A tap starts a run
 * after Start or resetScene, or resumes after PauseGame. crash runs explodePlayer, which either
 * shows the game-over panel or calls startSceneReset to rebuild the scene, and the rewarded video
 * path can grant lives and rebuild while keeping points. UI panels are found by tag each time and
 * shown or hidden by setting their localScale to one or zero.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine.UI;
using UnityEngine;
using TheNextFlow.UnityPlugins;
using GoogleMobileAds.Api;
using Facebook.Unity;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;
using GooglePlayGames;
using UnityEngine.SceneManagement;
using Firebase.RemoteConfig;
using Firebase;

public class WorldController : MonoBehaviour {
	public GameObject playerObject;
	
	/// <summary>
	/// Gap ranges in seconds of Timespan: randomizeObsticle and randomizeCoin add a value from
	/// these ranges to the current Timespan, and obstacles appear at x = obsticleX.
	/// </summary>
	private static float obsticleMinTime = 1.0f;
	private static float obsticleMaxTime = 3.0f;
	private static float coinMinTime = 1.0f;
	private static float coinMaxTime = 4.0f;
	private static int obsticleX = 12;

	public GameObject Ground;
	public GameObject Coin;
	public Button pauseBtn;
	/// <summary>
	/// Set in Update to Points / 20 + 1 once Points reaches 20, and spawnCoins raises the minimum
	/// coin count from level 5.
	/// </summary>
	public int level = 1;
	public int Points = 0;
	public GameObject Explosion;

	public GameObject[] SkyCollidables;
	public GameObject[] Backgrounds;
	public GameObject[] GroundCollidables;

	private GameObject currentBackground;
	private bool videoInstanced = false;
    /// <summary>
    /// Absolute Timespan values at which the next sky obstacle, ground obstacle and coin row become
    /// due.
    /// </summary>
    private float skySpawnTime;
	private float groundSpawnTime;
    /// <summary>
    /// Timespan of the latest obstacle; Update waits at least one second after it before any
    /// further spawn.
    /// </summary>
    private float lastObSpawn = 0f;
	private float coinSpawnTime;
    private float lastCoinSpawn = 0f;
	/// <summary>
	/// Size of the latest coin row; Update uses it to leave a longer gap after big rows.
	/// </summary>
	private int lastCoinCount = 0;
	private RewardBasedVideoAd video;
	/// <summary>
	/// Set by rewardUser so that punishUser, which runs when the ad closes, skips the no-lives
	/// dialog and clears the flag.
	/// </summary>
	private bool rewarded;
	
	/// <summary>
	/// Every spawned clone is kept here so Update can move it and resetScene can destroy it;
	/// entries that are already destroyed are pruned while Update walks the lists.
	/// </summary>
	private List<GameObject> activeBackgrounds = new List<GameObject>();
	private List<GameObject> activeGrounds = new List<GameObject>();
	private List<GameObject> activeGroundCollidables = new List<GameObject>();
	private List<GameObject> activeSkyCollidables = new List<GameObject>();
	private List<GameObject> activeCoins = new List<GameObject>();

	public float StartTime;
	public float PrevTime;
	/// <summary>
	/// Seconds of running play. It grows only while running, so pausing or crashing freezes both
	/// the clock and every spawn schedule.
	/// </summary>
	public float Timespan;
	public float GameSpeed;
	/// <summary>
	/// Base scroll distance per frame; GameSpeed starts here and is restored on a full reset.
	/// </summary>
	private float hardSpeed = 0.15f;
	private int lastLevel = 1;
	private int lives = 1;
	/// <summary>
	/// True while a new or rebuilt scene waits for its first tap; resetScene sets it only once the
	/// new player exists.
	/// </summary>
	private bool restart = true;
	
	private float groundY = -2.5f;

	public bool running = false;
	bool paused = false;

	// Use this for initialization
	void Start () {
		// The banner coroutine is started only while BannerAd.created is false.
		if (!BannerAd.created) StartCoroutine (BannerAd.startBanner ());
		GameSpeed = hardSpeed;

		StartTime = Time.time - PrevTime;
		running = false;
		lives = 1;

		GameObject.FindGameObjectWithTag ("LifeBox").GetComponent<Text>().text = lives.ToString ();

		//Create grounds
		GameObject aGround = Ground.gameObject;
		// Instantiate clones the prefab with the position just set on it, so the prefab is moved
		// first; two ground pieces 20 units apart cover the view until Update recycles them.
		aGround.transform.position = new Vector3 (0, groundY, 2);
		activeGrounds.Add ((GameObject)Instantiate (aGround));

		aGround = Ground.gameObject;
		aGround.transform.position = new Vector3 (20, groundY, 2);
		activeGrounds.Add ((GameObject)Instantiate (aGround));

		// One background prefab is picked per scene load, and resetScene reuses it rather than
		// picking again.
		int pick = Random.Range (0, Backgrounds.Length);
		currentBackground = Backgrounds [pick];

		GameObject nBack = currentBackground.gameObject;
		// Three copies at x = -5, 10 and 25, spaced 15 apart, scroll slowly and are replaced at x
		// = 20.
		nBack.transform.position = new Vector3 (-5, nBack.transform.position.y, 10);
		activeBackgrounds.Add ((GameObject)Instantiate (nBack));
		nBack = currentBackground.gameObject;
		nBack.transform.position = new Vector3 (10, nBack.transform.position.y, 10);
		activeBackgrounds.Add ((GameObject)Instantiate (nBack));
		nBack.transform.position = new Vector3 (25, nBack.transform.position.y, 10);
		activeBackgrounds.Add ((GameObject)Instantiate (nBack));

		// Schedules are offsets from the current Timespan.
		randomizeCoin (ref coinSpawnTime);
		randomizeObsticle(ref groundSpawnTime);
		randomizeObsticle(ref skySpawnTime);

		GameObject.FindGameObjectWithTag ("TapAnywhere").transform.localScale = new Vector3 (1f, 1f, 1f);
		pauseBtn.transform.localScale = new Vector3 (0f, 0f, 0f);

	}

	// Update is called once per frame
	void Update ()
	{
		// GetMouseButton reports a held button, so these checks run on every touched frame; once
		// running is true neither branch acts again.
		if (Input.GetMouseButton(0))
		{
			// Spawn times are rescheduled from the current Timespan, which is kept when points
			// were kept, and the spacing trackers are cleared so their values from the earlier run
			// do not hold off the first spawns.
			if (restart && !running)
			{
				GameObject.FindGameObjectWithTag("RewardPanel").transform.localScale = new Vector3(0f, 0f, 0f);
			GameObject.FindGameObjectWithTag ("TapAnywhere").transform.localScale = new Vector3 (0f, 0f, 0f);
			running = true;
			restart = false;
			GameObject.FindGameObjectWithTag ("GameController").GetComponent<PlayerController> ().refreshObjects ();

			randomizeCoin(ref coinSpawnTime);
			randomizeObsticle(ref groundSpawnTime);
			randomizeObsticle(ref skySpawnTime);
			lastCoinCount = 0;
				lastCoinSpawn = 0;
				lastObSpawn = 0;
			pauseBtn.transform.localScale = new Vector3 (1f, 1f, 1f);
			}
		}
		if (Input.GetMouseButton(0))
		{
			// Resumes only after PauseGame set paused; crash leaves paused false, so after a crash
			// the tap waits for the restart branch instead.
			if (paused && !running)
			{
				running = true;
				paused = false;
				pauseBtn.transform.localScale = new Vector3(1f, 1f, 1f);
				GameObject.FindGameObjectWithTag("TapAnywhere").transform.localScale = new Vector3(0f, 0f, 0f);
			}
		}

		if (running) {
			Timespan = Timespan + Time.deltaTime;

			GameObject[] points = GameObject.FindGameObjectsWithTag ("PointBox");
			foreach (var point in points) {
				point.GetComponent<Text> ().text = Points.ToString ();
			}
			GameObject[] times = GameObject.FindGameObjectsWithTag ("TimeBox");
			foreach (var time in times) {
				time.GetComponent<Text> ().text = parseTime ();
			}

			// Example: Points 45 gives level 3 and GameSpeed 0.15 + 0.0015 × 3 = 0.1545; the speed
			// level caps at 150, giving at most 0.375 units per frame.
			if (Points / 20 > 0) {
				level = Points / 20 + 1;
				if (level != lastLevel) {
					int speedLevel = level;
					if (speedLevel > 150)
						speedLevel = 150;
					GameSpeed = hardSpeed + (0.0015f * speedLevel);
					lastLevel = speedLevel;
				}
			}

			//Handle grounds
			GameObject[] grounds = activeGrounds.ToArray ();
			// Each list is walked through a ToArray snapshot so entries can be added or removed
			// inside the loop; a destroyed object tests false and is dropped from the list.
			foreach (GameObject ground in grounds) {
				if (!ground) {
					activeGrounds.Remove (ground);
				} else {
					ground.transform.position = new Vector3 (ground.transform.position.x - GameSpeed, ground.transform.position.y, ground.transform.position.z);
					if (ground.transform.position.x <= -19.9f) {
						GameObject aGround = Ground.gameObject;
						// The new piece is not in this frame's snapshot, so it is not moved until
						// next frame; it starts at 20 - GameSpeed instead of 20.
						aGround.transform.position = new Vector3 (20 - GameSpeed, groundY, 2);
						activeGrounds.Add ((GameObject)Instantiate (aGround));
						Destroy (ground);
					}
				}
			}

			//Handle Backgrounds
			GameObject[] backgrounds = activeBackgrounds.ToArray ();
			foreach (GameObject Background in backgrounds) {
				if (!Background) {
					activeBackgrounds.Remove (Background);
				} else {
					// Backgrounds move at one twentieth of GameSpeed, for example 0.0075 units per
					// frame at the base speed, giving a slower far layer.
					Background.transform.position = new Vector3 (Background.transform.position.x - (GameSpeed / 20), Background.transform.position.y, Background.transform.position.z);
					if (Background.transform.position.x <= -20) {
						Destroy (Background);
						GameObject newBackground = currentBackground.gameObject;
						newBackground.transform.position = new Vector3 (20, newBackground.transform.position.y, 10);
						activeBackgrounds.Add ((GameObject)Instantiate (newBackground));

					}
				}
			}

			//Handle Coins
			GameObject[] coins = activeCoins.ToArray ();
			foreach (GameObject coin in coins) {
				if (!coin) {
					activeCoins.Remove (coin);
				} else {
					coin.transform.position = new Vector3 (coin.transform.position.x - GameSpeed, coin.transform.position.y, coin.transform.position.z);
					// Coins also spin 5 degrees per frame about the y axis.
					coin.transform.rotation = Quaternion.Euler (new Vector3 (coin.transform.rotation.eulerAngles.x, coin.transform.rotation.eulerAngles.y + 5, coin.transform.rotation.eulerAngles.z));
					// Screen.width / 100 is integer division: a 1080-pixel-wide screen gives 10,
					// so anything with x below -15 is destroyed.
					if (coin.transform.position.x < (Screen.width / 100) * -1 - 5) {
						Destroy (coin);
					}
				}
			}
			//skyCollidable
			GameObject[] skyObstacles = activeSkyCollidables.ToArray ();
			foreach (GameObject workingObject in skyObstacles) {
				if (!workingObject) {
					activeSkyCollidables.Remove (workingObject);
				} else {
					workingObject.transform.position = new Vector3 (workingObject.transform.position.x - GameSpeed, workingObject.transform.position.y, workingObject.transform.position.z);
					if (workingObject.transform.position.x < (Screen.width / 100) * -1 - 5) {
						Destroy (workingObject);
					}
				}
			}
			//groundCollidable
			GameObject[] groundObstacles = activeGroundCollidables.ToArray ();
			foreach (GameObject workingObject in groundObstacles) {
				if (!workingObject) {
					activeGroundCollidables.Remove (workingObject);
				} else {
					workingObject.transform.position = new Vector3 (workingObject.transform.position.x - GameSpeed, workingObject.transform.position.y, workingObject.transform.position.z);
					if (workingObject.transform.position.x < (Screen.width / 100) * -1 - 5) {
						// Ground obstacles leave the list as they are destroyed; the other lists
						// drop destroyed entries on the next pass through the check above.
						activeGroundCollidables.Remove (workingObject);
						Destroy (workingObject);
					}
				}
			}

			//Spawning
			if (groundSpawnTime <= Timespan && lastObSpawn + 1 < Timespan && lastCoinSpawn + (lastCoinCount / 4) < Timespan) {
				spawnTree ();
			}
			if (skySpawnTime <= Timespan && lastObSpawn + 1 < Timespan && lastCoinSpawn + (lastCoinCount / 4) < Timespan) {
				spawnStar ();
			}
			if (coinSpawnTime <= Timespan && lastObSpawn + 1 < Timespan && lastCoinSpawn + (lastCoinCount / 4) < Timespan) {
				spawnCoins ();
			}
		}
	}

	void randomizeObsticle(ref float spawnInt)
	{
		// Float Random.Range includes both ends; at Timespan 12.4 a roll of 2.1 makes the next
		// spawn due at 14.5.
		spawnInt = Random.Range (obsticleMinTime, obsticleMaxTime) + Timespan;
	}

	void randomizeCoin(ref float spawnInt)
	{
		// Same as randomizeObsticle, with a gap of 1 to 4 seconds.
		spawnInt = Random.Range (coinMinTime, coinMaxTime) + Timespan;
	}

	void spawnTree()
	{
		// The spawn reschedules its own timer and stamps lastObSpawn so Update's gates hold off
		// the next spawn.
		randomizeObsticle(ref groundSpawnTime);
		lastObSpawn = Timespan;
		int pick = Random.Range (0, GroundCollidables.Length);
		GameObject instance = GroundCollidables [pick];
		// Integer Random.Range excludes its upper bound, so yPick is 0 to 2 and the obstacle sits
		// at y -0.1, -1.1 or -2.1.
		int yPick = Random.Range (0, 3);
		instance.transform.position = new Vector3 (obsticleX, -0.1f - yPick, 3);
		activeGroundCollidables.Add ((GameObject)Instantiate (instance));
	}
	void spawnStar()
	{
		randomizeObsticle(ref skySpawnTime);
		lastObSpawn = Timespan;
		int pick = Random.Range (0, SkyCollidables.Length);
		GameObject instance = SkyCollidables [pick];

		int yPick = Random.Range (0, 3);
		// Sky obstacles sit at y 3 to 5 and are tracked in activeGroundCollidables, so the
		// ground-obstacle loop moves and culls them.
		instance.transform.position = new Vector3(obsticleX, 3 + yPick, 3);
		activeGroundCollidables.Add ((GameObject)Instantiate (instance));
	}
	void spawnCoins()
	{
		randomizeCoin(ref coinSpawnTime);
		lastCoinSpawn = Timespan;
		int minCoin = 1;
		if (level >= 5)
			minCoin = 5;
		// The count is 1 to 9, or 5 to 9 from level 5, and is stored so Update can lengthen the
		// gap after big rows.
		int coinCount = Random.Range(minCoin, 10);
		lastCoinCount = coinCount;
		int yPick = Random.Range(0, 6);
		for (int i = 0; i < coinCount; i++) {
			// Integer Random.Range(-1, 1) yields -1 or 0, so each coin sits at the row height
			// yPick (0 to 5) or one unit below; coins run one unit apart from x = 11.
			int padding = Random.Range (-1, 1);
			GameObject instance = Coin.gameObject;
			instance.transform.position = new Vector3 (10 + (i + 1), yPick + padding, 4);
			activeCoins.Add((GameObject)Instantiate (instance));
		}
	}

	/// <summary>
	/// Formats play time as hours:minutes:seconds. For example, 3725 s gives "01:02:05" and 42.7 s
	/// gives "00:00:42".
	/// </summary>
	string parseTime()
	{
		float minutes = 0;
		float seconds = Timespan;
		float hours = 0;
		// Below 60 seconds the raw Timespan stays as the seconds value and hours and minutes
		// remain zero.
		if (seconds / 60f >= 1f)
		{
			seconds = Timespan % 60;
			minutes = Mathf.Floor (Timespan / 60);
			if (minutes / 60f >= 1f)
			{
				hours = Mathf.Floor (minutes / 60f);
				minutes = minutes % 60;
			}
		}
		return hours.ToString("00") + ":" + minutes.ToString("00") + ":" + Mathf.Floor (seconds).ToString("00");
	}

	public void crash()
	{
		// The run stops and the pause button is hidden before the explosion; lives is lowered here
		// and explodePlayer checks it after one second.
		BannerAd.reloadAds();
		lives--;
		running = false;
		pauseBtn.transform.localScale = new Vector3 (0f, 0f, 0f);
		StartCoroutine (explodePlayer ());
	}

	IEnumerator explodePlayer()
	{
		GameObject player = GameObject.FindGameObjectWithTag ("GameController");

		GameObject boom = Explosion.gameObject;
		boom.transform.position = player.transform.position;

		// The player is hidden by zero scale rather than destroyed, and its animator is frozen
		// below.
		player.transform.localScale = new Vector3 (0, 0, 0);

		boom = (GameObject)Instantiate (boom);
		GameObject.FindGameObjectWithTag ("Explosion").GetComponent<AudioSource> ().Play ();
		GameObject.FindGameObjectWithTag ("GameController").GetComponent<Animator> ().speed = 0;
		yield return new WaitForSeconds (1);
		Destroy (boom);
		// With no lives left the submit button appears only for a nonzero score; otherwise the
		// scene is rebuilt with points and time kept.
		if (lives == 0) {
			if (Points == 0)
				GameObject.FindGameObjectWithTag ("SubmitScoreButton").transform.localScale = new Vector3 (0f, 0f, 0f);
			else
				GameObject.FindGameObjectWithTag ("SubmitScoreButton").transform.localScale = new Vector3 (1f, 1f, 1f);
			GameObject.FindGameObjectWithTag ("StatsPanel").transform.localScale = new Vector3 (0f, 0f, 0f);
			GameObject.FindGameObjectWithTag ("TopPanel").transform.localScale = new Vector3 (0f, 0f, 0f);
			GameObject.FindGameObjectWithTag ("GameOver").transform.localScale = new Vector3 (1f, 1f, 1f);
		} else {
			GameObject.FindGameObjectWithTag ("TapAnywhere").transform.localScale = new Vector3 (1,1,1);
			startSceneReset (true);
		}
	}

	public void resetGame()
	{
		GameObject.FindGameObjectWithTag ("TapAnywhere").transform.localScale = new Vector3 (1,1,1);
		// A full reset: points, time, lives, level and speed all return to their starting values.
		startSceneReset (false);
	}

	public void startSceneReset(bool keepPoints = false)
	{
		StartCoroutine (resetScene (keepPoints));
	}

	IEnumerator resetScene(bool keepPoints = false)
	{
		// Keeping points carries Timespan over as PrevTime and leaves Points, lives, level and
		// speed untouched.
		if (keepPoints)
			PrevTime = Timespan;
		else {
			PrevTime = 0;
			Points = 0;
			Timespan = 0;
			lives = 1;
			level = 1;
			lastLevel = 1;
			GameSpeed = hardSpeed;
		}
		StartTime = Time.time - PrevTime;

		// The labels are refreshed here because Update updates them only while running.
		GameObject.FindGameObjectWithTag ("LifeBox").GetComponent<Text> ().text = lives.ToString ();
		GameObject[] points = GameObject.FindGameObjectsWithTag ("PointBox");
		foreach (var point in points) {
			point.GetComponent<Text> ().text = Points.ToString ();
		}
		GameObject[] times = GameObject.FindGameObjectsWithTag ("TimeBox");
		foreach (var time in times) {
			time.GetComponent<Text> ().text = parseTime ();
		}

		//Delete Active stuff
		foreach (GameObject active in activeGrounds) {
			Destroy (active);
		}
		activeGrounds = new List<GameObject> ();
		foreach (GameObject active in activeGroundCollidables) {
			Destroy (active);
		}
		activeGroundCollidables = new List<GameObject> ();
		foreach (GameObject active in activeSkyCollidables) {
			Destroy (active);
		}
		activeSkyCollidables = new List<GameObject> ();
		foreach (GameObject active in activeBackgrounds) {
			Destroy (active);
		}
		activeBackgrounds = new List<GameObject> ();
		foreach (GameObject active in activeCoins) {
			Destroy (active);
		}
		activeCoins = new List<GameObject> ();

		//Handle Grounds
		GameObject aGround = Ground.gameObject;
		aGround.transform.position = new Vector3 (0, groundY, 2);
		activeGrounds.Add ((GameObject)Instantiate (aGround));
		aGround = Ground.gameObject;
		aGround.transform.position = new Vector3 (20, groundY, 2);
		activeGrounds.Add ((GameObject)Instantiate (aGround));

		GameObject nBack = currentBackground.gameObject;
		nBack.transform.position = new Vector3 (-5, nBack.transform.position.y, 10);
		activeBackgrounds.Add ((GameObject)Instantiate (nBack));
		nBack = currentBackground.gameObject;
		nBack.transform.position = new Vector3 (10, nBack.transform.position.y, 10);
		activeBackgrounds.Add ((GameObject)Instantiate (nBack));
		nBack.transform.position = new Vector3 (25, nBack.transform.position.y, 10);
		activeBackgrounds.Add ((GameObject)Instantiate (nBack));

		randomizeCoin (ref coinSpawnTime);
		randomizeObsticle(ref groundSpawnTime);
		randomizeObsticle(ref skySpawnTime);

		GameObject.FindGameObjectWithTag ("GameOver").transform.localScale = new Vector3 (0f, 0f, 0f);
		GameObject.FindGameObjectWithTag ("StatsPanel").transform.localScale = new Vector3 (1f, 1f, 1f);
		GameObject.FindGameObjectWithTag ("TopPanel").transform.localScale = new Vector3 (1f, 1f, 1f);
		// Destroy takes effect after the current frame, so the short waits separate removal of the
		// old player, creation of the new one, and the tag lookup that follows.
		Destroy (GameObject.FindGameObjectWithTag ("Player"));
		yield return new WaitForSeconds (0.01f);
		Instantiate (playerObject);
		yield return new WaitForSeconds (0.01f);
		GameObject con = GameObject.FindGameObjectWithTag("GameController");
		con.GetComponent<Animator> ().speed = 0f;
		con.GetComponent<PlayerController> ().refreshObjects();
		// Re-enables the first-tap branch in Update.
		restart = true;
	}

	public void startRewardVideo()
	{
		GameObject.FindGameObjectWithTag ("GameOver").transform.localScale = new Vector3 (0f, 0f, 0f);
		GameObject.FindGameObjectWithTag ("LoadingPanel").transform.localScale = new Vector3 (1f, 1f, 1f);
		string adUnitId = "YOUR_REWARDED_AD_UNIT_ID";
		// Handlers are attached only once, because RewardBasedVideoAd.Instance is shared and
		// repeated calls would otherwise stack them; OnDestroy removes them.
		if (!videoInstanced) {
			video = RewardBasedVideoAd.Instance;
			video.OnAdLoaded += videoLoaded;
			video.OnAdFailedToLoad += videoFailed;
			video.OnAdRewarded += rewardUser;
			video.OnAdClosed += punishUser;

			videoInstanced = true;
		}

		// Each call loads a fresh ad; the loading panel stays up until videoLoaded shows the ad or
		// videoFailed returns to the game-over panel.
		AdRequest request = new AdRequest.Builder ().Build ();
		video.LoadAd (request, adUnitId);
	}

	public void videoLoaded(object sender, System.EventArgs e)
	{
		video.Show ();
		GameObject.FindGameObjectWithTag ("LoadingPanel").transform.localScale = new Vector3 (0f, 0f, 0f);
	}

	public void videoFailed(object sender, AdFailedToLoadEventArgs e)
	{
		GameObject.FindGameObjectWithTag ("LoadingPanel").transform.localScale = new Vector3 (0f, 0f, 0f);
		GameObject.FindGameObjectWithTag ("GameOver").transform.localScale = new Vector3 (1f, 1f, 1f);
	}

	void OnDestroy () {
		// Handlers are detached only if startRewardVideo attached them.
		if (videoInstanced) {
			video.OnAdLoaded -= videoLoaded;
			video.OnAdFailedToLoad -= videoFailed;
			video.OnAdRewarded -= rewardUser;
			video.OnAdClosed -= punishUser;
		}
	}

	public void rewardUser(object sender, System.EventArgs e)
	{
		// Integer Random.Range(2, 4) excludes 4, so 2 or 3 lives; the reward panel stays up until
		// the next starting tap hides it.
		lives = Random.Range (2, 4);
		GameObject.FindGameObjectWithTag ("RewardText").GetComponent<Text> ().text = "You received " + lives + " Lives!";
		GameObject.FindGameObjectWithTag ("RewardPanel").transform.localScale = new Vector3 (1f, 1f, 1f);
		rewarded = true;
		// The reset keeps points and time, so the run continues from its score.
		startSceneReset (true);
	}

	public void punishUser(object sender, System.EventArgs e)
	{
		// When the ad closes without a reward, the dialog explains why and its button brings back
		// the game-over panel that startRewardVideo hid.
		if (!rewarded) {
			MobileNativePopups.OpenAlertDialog ("No Lives", "You will not receive lives when you cancel a video.", "Ok", () => {
				GameObject.FindGameObjectWithTag("GameOver").transform.localScale = new Vector3(1,1,1);
            });
		}
		else {
			rewarded = false;
		}
	}

	

	public void postLeaderboard()
	{
		string leaderboardId = GPGSIds.leaderboard_points_leaderboard;

		// The score goes to the GPGSIds leaderboard through Social. On success the player may
		// share it on Facebook, and the submit button is hidden so the same score cannot be sent
		// again; on failure only an alert is shown.
		Social.ReportScore (this.Points, leaderboardId, (bool success) => {
			if (success) {
				MobileNativePopups.OpenAlertDialog ("You score has been submitted!", "Do you want to make a post on Facebook?", "Yes", "No", () => {
					string text = "I just scored " + Points + " on Flap Away!";
					Facebook.Unity.FB.ShareLink (new System.Uri ("https://play.google.com/store/apps/details?id=com.flapaway.flapaway"), text, string.Empty, null, null);

				}, () => { 
					//On Cancel
				});
				GameObject.FindGameObjectWithTag("SubmitScoreButton").transform.localScale = new Vector3(0f, 0f, 0f);
			} else {
				MobileNativePopups.OpenAlertDialog ("Cannot save", "Unable to save your score", "Ok", () => {
                    
				});
			}
		});
        
	}

	public void leaderboard()
	{
		Social.ShowLeaderboardUI ();
	}

	public void MainMenu()
	{
		SceneManager.LoadScene ("Menu");
	}

	public void PauseGame()
	{
		// Acts only while running; showing TapAnywhere invites the tap that Update's resume branch
		// handles.
		if (running) {
			pauseBtn.transform.localScale = new Vector3 (0, 0, 0);
			GameObject.FindGameObjectWithTag("TapAnywhere").transform.localScale = new Vector3(1, 1, 1);
            paused = true;
            running = false;

        }
	}

	public void quitGame()
	{
		Application.Quit ();
	}

	
}
