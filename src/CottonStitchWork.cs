/*
 * Fades this sprite by 0.02 alpha per frame while its collider's bounds overlap those of other,
 * and plays its AudioSource when music is on; at zero alpha it adds one to AppController.stitch,
 * shows stitch and hides itself.
 */
using UnityEngine;

public class CottonStitchWork : MonoBehaviour {

    public GameObject other;
    public GameObject stitch;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (other.GetComponent<Collider2D>().bounds.Intersects(GetComponent<Collider2D>().bounds))
        {
            gameObject.GetComponent<SpriteRenderer>().color += new Color(1,1,1,-0.02f);
            if (AppController.isMusic && !GetComponent<AudioSource>().isPlaying) {
                GetComponent<AudioSource>().Play();
            }
            // From full alpha this takes about 50 overlapping frames, and any frame without
            // overlap pauses the fade.
            if (this.GetComponent<SpriteRenderer>().color.a <= 0)
            {
                AppController.stitch++;
                stitch.SetActive(true);
                gameObject.SetActive(false);
            }
        }

	}
}
