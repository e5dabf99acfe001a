using UnityEngine;

/// <summary>
/// The touch as the scripts ask for it.
/// </summary>
public static class Utility {

	/// <summary>
	/// A finger is on the screen, including the frame it lifts.
	/// </summary>
	public static bool isTouched () {
		return Input.touchCount > 0;
	}

	/// <summary>
	/// With no touch i, Canceled: neither a begin nor an end.
	/// </summary>
	public static TouchPhase getTouched_Phase2D (int i) {
		if (i < Input.touchCount) {
			return Input.GetTouch(i).phase;
		}
		return TouchPhase.Canceled;
	}

	/// <summary>
	/// The touch in world units.
	/// </summary>
	public static Vector2 getPositionVector2 () {
		return Camera.main.ScreenToWorldPoint(Input.mousePosition);
	}

	/// <summary>
	/// A touch begins over the collider this frame.
	/// </summary>
	public static bool isClicked_2D (Collider2D col) {
		return isTouched() && getTouched_Phase2D(0) == TouchPhase.Began && isOver(col);
	}

	/// <summary>
	/// A touch ends over the collider this frame.
	/// </summary>
	public static bool isClickedUp_2D (Collider2D col) {
		return isTouched() && getTouched_Phase2D(0) == TouchPhase.Ended && isOver(col);
	}

	static bool isOver (Collider2D col) {
		return System.Array.IndexOf(Physics2D.OverlapPointAll(getPositionVector2()), col) >= 0;
	}

	/// <summary>
	/// Stops the game's sound before quitting.
	/// </summary>
	public static void SoundPollInitCall () {
		soundHandLer.stopSound();
	}
}
