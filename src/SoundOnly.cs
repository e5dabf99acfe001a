using UnityEngine;

/// <summary>
/// Plays its sound when enabled if music is on, then deactivates itself after two seconds, because
/// the timer restarts on each enable.
/// </summary>
public class SoundOnly : MonoBehaviour {

	void OnEnable(){
		time = 0;
		if(AppController.isMusic && !GetComponent<AudioSource>().isPlaying){
			GetComponent<AudioSource>().Play();
		}
	}
	private float time;
	void Start () {
	
	}
	void Update () {

		time += Time.deltaTime;
		if (time > 2) {
			gameObject.SetActive(false);
		}
	}
}
