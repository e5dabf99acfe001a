using UnityEngine;

/// <summary>
/// The state shared by every scene: sound, the scene's counters and the ad flags.
/// </summary>
public class AppController : MonoBehaviour {
	public static bool isMusic = true, isSound = true;
	public static int stitch, dust, swel, dogScene, paintColorSelected;
	public static bool isDialogue, isAdShowing, MainMenuAd, chartBoostMainMenu;
	/// <summary>
	/// Nothing turns painting off, so it starts on.
	/// </summary>
	public static bool isReadyToPaint = true;
	/// <summary>
	/// Seconds of play since the last ad.
	/// </summary>
	public static float AdTimer;

	void Update () {
		AdTimer += Time.deltaTime;
	}

	/// <summary>
	/// The design size is the camera's view at the sprites' 100 pixels a unit, so a design pixel
	/// is a sprite pixel. Pixels are square, so one scale serves both axes.
	/// </summary>
	static float screenPerDesign () {
		return Screen.height / (Camera.main.orthographicSize * 2 * 100);
	}
	public static float getMWidth (float width) {
		return width * screenPerDesign();
	}
	public static float getMHeight (float height) {
		return height * screenPerDesign();
	}
	public static float getRWidth (float width) {
		return width / screenPerDesign();
	}
}
