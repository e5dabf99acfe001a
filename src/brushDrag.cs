using UnityEngine;

public class brushDrag : MonoBehaviour {
	public GameObject spot1, spot2, spot3, spot4;
	/// <summary>
	/// One flag a spot swept; broomActivation waits on all four.
	/// </summary>
	public static bool brush1, brush2, brush3, brush4;

	void Start () {
		brush1 = false;
		brush2 = false;
		brush3 = false;
		brush4 = false;
	}

	void Update () {
		GetComponent<DragItems>().dragStrat(gameObject);
		// While held over a spot, that spot is swept away.
		if (GetComponent<DragItems>().detaced) {
			if (isOver(spot1)) {
				spot1.SetActive(false);
				brush1 = true;
			}
			if (isOver(spot2)) {
				spot2.SetActive(false);
				brush2 = true;
			}
			if (isOver(spot3)) {
				spot3.SetActive(false);
				brush3 = true;
			}
			if (isOver(spot4)) {
				spot4.SetActive(false);
				brush4 = true;
			}
		}
	}

	bool isOver (GameObject spot) {
		return spot.GetComponent<Collider2D>().bounds.Intersects(GetComponent<Collider2D>().bounds);
	}
}
