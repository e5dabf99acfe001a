/*
 * Runs each frame whichever overlap effects isDust and isSwel select, and both can run. With
 * isDust, on the first frame this collider's bounds overlap those of other, it activates sound,
 * adds one to AppController.dust, shows other's third child and hides itself and its first child.
 * With isSwel, it fades alpha by 0.02 per overlapping frame and adds one to AppController.swel
 * once alpha reaches zero.
 */
using UnityEngine;

public class DustWork : MonoBehaviour {

    public GameObject other;

    public GameObject tray;
    public GameObject sound;
    public bool isDust;
    public bool isSwel;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (isDust)
        {
            dustWrking();
        }
        if (isSwel)
        {
            swelWorking();
        }


	}
        void dustWrking() { 
        if (other.GetComponent<Collider2D>().bounds.Intersects(GetComponent<Collider2D>().bounds))
        {
            this.sound.SetActive(true);
            AppController.dust++;
            other.transform.GetChild(2).gameObject.SetActive(true);
            gameObject.SetActive(false);
            transform.GetChild(0).gameObject.SetActive(false);
        }

    }


    void swelWorking()
    {
        if (other.GetComponent<Collider2D>().bounds.Intersects(GetComponent<Collider2D>().bounds))
        {
            gameObject.GetComponent<SpriteRenderer>().color += new Color(1, 1, 1, -0.02f);
            if (this.GetComponent<SpriteRenderer>().color.a <= 0)
            {
                AppController.swel++;
                gameObject.SetActive(false);
            }
        }

    }
}
