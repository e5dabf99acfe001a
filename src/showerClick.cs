/*
 * Runs the shower only after the soap step is done: pressing this collider while the mud flag is
 * set shows the particle object, and releasing hides it. When isMudClean is set on the instance, a
 * press also plays the mud animation and a release pauses it on its current frame by setting speed
 * to zero.
 */
using UnityEngine;

public class showerClick : MonoBehaviour {
    public GameObject showerParticle;
    public bool isMudClean;
    public GameObject mudAnim;
    public GameObject cFurLear, cFurRear, cFurNeck, cFurTail,
 dFurLear, dFurRear, dFurNeck, dFurTail, scecer;
	// Use this for initialization
	void Start () {
        // Disabled with zero speed, the mud animation cannot advance before the first press.
        mudAnim.GetComponent<Animator>().enabled = false;
        mudAnim.GetComponent<Animator>().speed = 0;
	}
	
	// Update is called once per frame
	void Update () {
        if (CheckListController.isSoapDone)
        {
            if (!isMudClean)
            {
                if (Utility.isClicked_2D(GetComponent<Collider2D>()) && MudDeActivator.isMud == true)
                {
                    showerParticle.SetActive(true);
                }
                else if (Utility.isClickedUp_2D(GetComponent<Collider2D>()) && MudDeActivator.isMud == true)
                {
                    showerParticle.SetActive(false);
                    
                }

            }
            else
            {
                
                if (Utility.isClicked_2D(GetComponent<Collider2D>()) && MudDeActivator.isMud == true)
                {
                    showerParticle.SetActive(true);
                    mudAnim.GetComponent<Animator>().enabled = true ;
                    mudAnim.GetComponent<Animator>().speed = 1;
                }
                else if (Utility.isClickedUp_2D(GetComponent<Collider2D>()) )
                {
                    showerParticle.SetActive(false);
                    mudAnim .GetComponent<Animator>().speed = 0;
                }
            }
        }
    }
}
