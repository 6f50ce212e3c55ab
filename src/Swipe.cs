/*
 * Checks for swipes once per frame: Update calls processSwipe each frame. A 0.25 threshold and a
 * flag tracking whether a swipe was active are kept.
 */
using UnityEngine;

public class Swipe : MonoBehaviour {
    #region Private Fields
	private float swipeThresh = 0.25f;
	bool swipeWasActive = false;
	#endregion
    #region Event-driven Methods
    void Start () {
	}
	
	#endregion
	void init() {
	}
	void Update () {

		processSwipe();
	}
	void processSwipe () {
	}
}
