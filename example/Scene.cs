// The host's part: the game's scene as the engine would load it, built in code with blank
// placeholder art. The example and the tests load it.
using UnityEngine;
using UnityEngine.UI;

public static class Scene {
	/// <summary>
	/// Engine.Reset must come first, because every in-scene GameObject joins Engine.scene and Reset
	/// clears it; seeding Random makes its draws repeat for the same seed.
	/// </summary>
	public static WorldController Load (int seed) {
		Engine.Reset ();
		Random.InitState (seed);
		BannerAd.created = false;
		foreach (string tag in new[] { "LifeBox", "PointBox", "PointBox", "TimeBox", "TimeBox", "RewardText" })
			Make (tag, true).AddComponent<Text> ();
		foreach (string tag in new[] { "TapAnywhere", "StatsPanel", "TopPanel" })
			Make (tag, true);
		// These start hidden with a zero scale, which is how Program and the tests tell a hidden
		// panel from a shown one.
		foreach (string tag in new[] { "RewardPanel", "GameOver", "SubmitScoreButton", "LoadingPanel" })
			Make (tag, true).transform.localScale = new Vector3 (0, 0, 0);

		WorldController world = Make ("World", true).AddComponent<WorldController> ();
		world.pauseBtn = Make ("PauseButton", true).AddComponent<Button> ();
		// Objects made with inScene false are prefabs: no find returns them and they get no
		// frames. A BoxCollider2D's size is multiplied by its object's scale when overlaps are
		// tested.
		world.Ground = Box (Make ("Ground", false), 20, 1);
		world.Coin = Box (Make ("Coin", false), 1, 1);
		world.Backgrounds = new[] { Make ("Background", false), Make ("Background", false) };
		world.GroundCollidables = new[] { Box (Make ("Obstacle", false), 1, 1), Box (Make ("Obstacle", false), 1, 1) };
		world.SkyCollidables = new[] { Box (Make ("Obstacle", false), 1, 1), Box (Make ("Obstacle", false), 1, 1) };
		world.Explosion = Make ("Explosion", false);
		world.Explosion.AddComponent<AudioSource> ();

		world.playerObject = Make ("Player", false);
		GameObject controller = Box (Make ("GameController", false), 1, 1);
		// Parenting adds the controller to the player's children, so copying the player also
		// copies the controller, at (-4, 1), with its components.
		controller.transform.parent = world.playerObject.transform;
		controller.transform.position = new Vector3 (-4, 1, 0);
		controller.AddComponent<Animator> ();
		controller.AddComponent<PlayerController> ();
		// Only this copy is in the scene and gets frames; world.playerObject stays a prefab.
		Object.Instantiate (world.playerObject);

		GameObject bird = Make ("Bird", true);
		bird.AddComponent<Image> ();
		bird.AddComponent<flapper> ().birdImages = new[] { new Sprite { name = "bird0" }, new Sprite { name = "bird1" }, new Sprite { name = "bird2" }, new Sprite { name = "bird3" } };
		return world;
	}

	// Runs frames of 1/60 s.
	public static void Frames (int count) {
		for (int i = 0; i < count; i++)
			Engine.Step (1f / 60);
	}

	// A frame with the touch down, then released.
	public static void Tap () {
		// Holding the touch for exactly one frame makes it count as begun in that frame only; the
		// next frame sees it released.
		Engine.touching = true;
		Frames (1);
		Engine.touching = false;
	}

	static GameObject Make (string tag, bool inScene) {
		return new GameObject (tag, inScene) { tag = tag };
	}

	static GameObject Box (GameObject thing, float width, float height) {
		thing.AddComponent<BoxCollider2D> ().size = new Vector2 (width, height);
		return thing;
	}
}
