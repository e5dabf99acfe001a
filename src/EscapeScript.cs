using UnityEngine;

public class EscapeScript : MonoBehaviour {
	public GameObject rateUs;
	/// <summary>
	/// The rate-us dialog is showing.
	/// </summary>
	public static bool isRatus;

	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			isRatus = !isRatus;
			rateUs.SetActive(isRatus);
		}
	}
}
