/*
 * Holds the broom animation off until exactly four branches have been dropped and all four brush
 * flags are set, then starts it once and clears those shared counters and flags. Its other methods
 * swap the broom and sweeper sprites and move the sweeper, mark checklist task 4 complete, and
 * play the sound if it is not already playing and sound is on.
 */
using UnityEngine;

public class broomActivation : MonoBehaviour {
    public Sprite broomRoad; 
    public Sprite broomSweeaper;
    public GameObject broom; 
    public GameObject sweeaper;
	// Use this for initialization
	void Awake () {
        gameObject.GetComponent<Animator>().enabled=false;
	}
	
	// Update is called once per frame
	void Update () {
        // Resetting the count and brush flags right after enabling the animator lets this branch
        // run only once per full set.
        if (branchesAnimDone.count==4 && brushDrag.brush1==true && brushDrag.brush2 == true && brushDrag.brush3 == true && brushDrag.brush4 == true)
        {
            GetComponent<Animator>().enabled = true;
            branchesAnimDone.count = 0;
            brushDrag.brush1 = false;
            brushDrag.brush2 = false;
            brushDrag.brush3 = false;
            brushDrag.brush4 = false;
           
            
        }
       
	}
    void changeBroom()
    {
        broom.GetComponent<SpriteRenderer>().sprite = broomRoad;
        sweeaper.transform.localPosition = new Vector3(-0.69f, -3.75f, 0);
       sweeaper.GetComponent<SpriteRenderer>().sprite =  broomSweeaper;
    }
    void BroomDone()
    {
        CheckListController.isTaskComplete[4] = true;
    }
    void Sound()
    {
        if (!GetComponent<AudioSource>().isPlaying)
        {
            if (AppController.isSound)
            {
                GetComponent<AudioSource>().Play();
            }
        }
    }
}
