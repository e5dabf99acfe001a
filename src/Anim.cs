/*
 * Animates a sprite from the last tap point toward wareAble while growing it from zero scale, then
 * gives wareAble its sprite and hides itself; OnClick supplies the start point and waits on
 * isReady.
 */
using UnityEngine;

public class Anim : MonoBehaviour {
	public GameObject wareAble;
	public GameObject partical;
	private float time;
	void OnEnable () {
		time = 0;
		transform.position =  OnClick.iniPos;
		transform.localScale = new Vector3(0,0,0);
	}
	void Start () {
	
	}
	void Update ()
	{
		// The counter grows per frame, not per second: it passes 1 after 15 frames and 2 after 29.
		time += 0.07f;
	  	if(time < 2) {
			// Lerping from the current position covers a growing share of the remaining distance
			// each frame, and reaches the target once time is at least 1.
			transform.localPosition = Vector3.Lerp(gameObject.transform.localPosition, wareAble.transform.localPosition, time   );
			transform.localScale = Vector3.Lerp(new Vector3(0,0,0), new Vector3(1,1,1), time   );
		}
		if (time >1) {
			partical.SetActive(true);
		}
		if (time >2) {
			// Clearing the lock lets OnClick.click start the next animation.
			OnClick.isReady = true;
			wareAble.GetComponent<SpriteRenderer>().sprite = gameObject.GetComponent<SpriteRenderer>().sprite;
			transform.localPosition = new Vector3(-3,-15,0);
			wareAble.SetActive(true);
			gameObject.SetActive(false);
		}
	}
}
