/*
 * Each frame lets DragItems move the tweezers, then, while its detaced flag is set, marks each
 * louse whose collider bounds overlap the tweezers'. Start clears the four static flags.
 */
using UnityEngine;

public class tweazer : MonoBehaviour {
	public GameObject lice1, lice2, lice3, lice4;
	/// <summary>
	/// One flag a louse picked; the tray's LiceFalse hides those lice.
	/// </summary>
	public static bool l1, l2, l3, l4;

	void Start () {
		l1 = false;
		l2 = false;
		l3 = false;
		l4 = false;
	}

	void Update () {
		GetComponent<DragItems>().dragStrat(gameObject);
		if (GetComponent<DragItems>().detaced) {
			if (isOver(lice1)) {
				l1 = true;
			}
			if (isOver(lice2)) {
				l2 = true;
			}
			if (isOver(lice3)) {
				l3 = true;
			}
			if (isOver(lice4)) {
				l4 = true;
			}
		}
	}

	bool isOver (GameObject louse) {
		return louse.GetComponent<Collider2D>().bounds.Intersects(GetComponent<Collider2D>().bounds);
	}
}
