using UnityEngine;

/// <summary>
/// The bird: while the world runs, a tap flaps it up and gravity pulls it down otherwise; a coin it
/// touches adds a point, anything else it touches is a crash.
/// </summary>
public class PlayerController : MonoBehaviour {
	// A flap of a quarter of gravity brings the bird back to the same height after half a second.
	public float flapSpeed = 1.75f;
	public float gravity = 7f;

	private float speed = 0f;
	private WorldController world;

	void Start () {
		refreshObjects ();
	}

	public void refreshObjects()
	{
		world = FindObjectOfType<WorldController> ();
		speed = 0f;
		// The world sets the Animator speed to 0 to hold the bird still until a tap starts the run.
		if (world.running)
			GetComponent<Animator> ().speed = 1f;
	}

	void Update () {
		if (world.running) {
			if (Input.GetMouseButtonDown (0))
				speed = flapSpeed;
			else
				speed = speed - gravity * Time.deltaTime;
			transform.position = new Vector3 (transform.position.x, transform.position.y + speed * Time.deltaTime, transform.position.z);
		}
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if (world.running) {
			if (other.tag == "Coin") {
				world.Points++;
				Destroy (other.gameObject);
			} else {
				world.crash ();
			}
		}
	}
}
