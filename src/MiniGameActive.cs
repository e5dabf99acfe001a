/*
 * Tapping this object as a button opens the work panel; as the panel itself, it closes once eight
 * gems are counted or its cross is tapped, and either way the gem count is reset.
 */
using UnityEngine;

public class MiniGameActive : MonoBehaviour {
	public GameObject work;
	public GameObject cross;
	public bool isButton;
	void Start () {
		
	}
	void Update () {
		if(!isButton){
			// Only the eight-gem close advances dogScene; closing with the cross does not.
			if(GemsKill.count >= 8){
				AppController.dogScene++;
				Debug.Log("AppController.dogScene :"+AppController.dogScene);
				gameObject.SetActive(false);
				GemsKill.count = 0;
			}
			if(Utility.isClicked_2D(cross.GetComponent<Collider2D>())){
				gameObject.SetActive(false);
				GemsKill.count = 0;
			}
		}else if(Utility.isClicked_2D(GetComponent<Collider2D>())){
			work.SetActive(true);
		}
	}
}
