/*
 * Animates a UI Image by stepping back and forth through birdImages, one frame each 0.05 seconds
 * of accumulated time.
 */
using UnityEngine;
using UnityEngine.UI;

public class flapper : MonoBehaviour
{
	public Sprite[] birdImages;
	Image icon;
	int birdPos;
	bool down;
	float lastRun;
	float time;

	void Start ()
	{
		time = Time.deltaTime;
		icon = GetComponent<Image> ();
	}

	void Update ()
	{
		time += Time.deltaTime;
		if (time >= lastRun + 0.05f) { 
			lastRun = time;
			// With four images the index goes 1,2,3,2,1,0,1: reaching either end flips direction
			// and still moves one step.
			if (down && birdPos > 0) {
				birdPos--;
			} else if (down && birdPos == 0) {
				down = false;
				birdPos++;
			} else if (!down && birdPos < birdImages.Length - 1) {
				birdPos++;
			} else if (!down && birdPos == birdImages.Length - 1) {
				down = true;
				birdPos--;
			}
			icon.sprite = birdImages [birdPos];
		}
	}
}
