/*
 * Applies this item's sprite to the cat collar or the dog collar when clicked, choosing by the
 * shared collarSelection.isCat flag, then closes the selection panel and hides both pet options.
 */
using UnityEngine;

public class itemSelection : MonoBehaviour {
    public Sprite mySprite;
    public GameObject selcDb,cat,dog,catCollar,dogCollar;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (!collarSelection.isCat)
        {
            if (Utility.isClicked_2D(GetComponent<Collider2D>()))
            {
                if (AppController.isSound)
                {
                    GetComponent<AudioSource>().Play();
                }
                // The collar renderer is enabled only after its sprite is set, so the collar first
                // appears with the chosen look.
                catCollar.GetComponent<SpriteRenderer>().sprite = mySprite;
                catCollar.GetComponent<SpriteRenderer>().enabled = true;
                // Setting isCat true hands the next choice to the dog; the dog branch sets it back
                // to false so a later choice goes to the cat again.
                collarSelection.isCat = true;
                cat.SetActive(false);
                dog.SetActive(false);
                selcDb.SetActive(false);
                
            }
        }
        else
        {
            if (Utility.isClicked_2D(GetComponent<Collider2D>()))
            {
                if (AppController.isSound)
                {
                    GetComponent<AudioSource>().Play();
                }
                dogCollar.GetComponent<SpriteRenderer>().sprite = mySprite;
               dogCollar.GetComponent<SpriteRenderer>().enabled = true;
                collarSelection.isCat = false;
                cat.SetActive(false);
                dog.SetActive(false);
                selcDb.SetActive(false);
                
            }
        }
	}
}
