/*
 * Handles taps on item buttons by playing a click sound, storing the tap point in iniPos for Anim,
 * and showing particles. It toggles an animated sprite that is loaded from Resources by the
 * button's own name.
 */
using UnityEngine;

public class OnClick : MonoBehaviour {
	public AudioClip on;
	public AudioClip off;
	public string path;
	public string path1;
	public string path2;
	public bool check;
	static public bool isReady = true;
	public GameObject objectAnim;
	public GameObject[] otherItem;
	static public Vector2 iniPos;
	public GameObject AnimObject ;
	public GameObject otherObject ;
	/// <summary>
	/// Static, so it is shared by every button; it remembers the sprite of the last animation
	/// started.
	/// </summary>
	static public Sprite lastSprite; 

	void OnEnable(){
		if (!check) {
			// The sprite name is path plus " (name)", so path "icons" on an object named "3" loads
			// "icons (3)".
			gameObject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>(path+" ("+gameObject.name+")");
		}
	}	
	void Start () {
	
	}
	
	void Update () {
	
	}
	public void click(){
		if(AppController.isSound)
		if(!GetComponent<AudioSource>().isPlaying){
			GetComponent<AudioSource>().Play();
		}
		iniPos =  Utility.getPositionVector2();
		ShowParticles.ClickCall(iniPos);
		// isReady is false while an Anim run is in progress, so taps during it only give sound and
		// particles.
		if (isReady) {
			AnimObject.GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> (path1 + " (" + gameObject.name + ")") ;
			// Tapping the item whose sprite is already shown hides the animation and otherObject
			// and clears lastSprite, which makes a second tap act as a toggle-off.
			if(AnimObject.GetComponent<SpriteRenderer> ().sprite != lastSprite){
				AnimObject .SetActive (true);
				lastSprite = AnimObject.GetComponent<SpriteRenderer> ().sprite;
				isReady = false;
			} else {
				AnimObject .SetActive (false);
				otherObject .SetActive (false);
				isReady = true;
				lastSprite = null;
			}
		}

	}
	public void Button(){
		if(AppController.isSound)
		if(!GetComponent<AudioSource>().isPlaying){
			GetComponent<AudioSource>().Play();
		}
		iniPos =  Utility.getPositionVector2();
		// Unlike path and path1, path2 gets no name suffix.
		gameObject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>(path2);
		objectAnim.SetActive(true);
		ShowParticles.ClickCall(iniPos);
		// Hides the sibling items so that only this selection stays visible.
		for(int i = 0; i<otherItem.Length; i++){
			otherItem[i].SetActive(false);
		}
	}
}
