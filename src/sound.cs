/*
 * Toggles AppController.isSound when this object's collider is clicked and keeps the sprite in
 * step: onSprite while sound is on, offSprite while it is off. Awake sets the sprite from the
 * stored flag, so the button shows the current state when it loads.
 */
using UnityEngine;

public class sound : MonoBehaviour {

    public Sprite onSprite;
    public Sprite offSprite;

    void Awake()
    {
        if (AppController.isSound)
        {
            GetComponent<SpriteRenderer>().sprite = onSprite;
        }
        else
        {
            GetComponent<SpriteRenderer>().sprite = offSprite;
        }
    }
	void Start () {
	
	}
	
	void Update () {

        if (Utility.isClicked_2D(GetComponent<Collider2D>()))
        {
            if (AppController.isSound)
            {
                GetComponent<SpriteRenderer>().sprite = offSprite;
                AppController.isSound = false;
            }
            else
            {
                GetComponent<SpriteRenderer>().sprite = onSprite;
                AppController.isSound = true;
            }
        }
	}
}
