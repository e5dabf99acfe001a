/*
 * Starts the bin's move-in animation and, once both its third and fourth children have been
 * hidden, turns off the shared checklist-on flag and clears both flags.
 */
using UnityEngine;

public class dustBinAnim : MonoBehaviour {
    GameObject garbag;
    public static bool b1 = false, b2 = false;
	// Use this for initialization
	void Awake () {

	}
    void Start()
    {
        b1 = false;
        b2 = false;
        gameObject.GetComponent<Animator>().SetBool("movIn",true);
    }
	// Update is called once per frame
	void Update () {
        if (b1 == true && b2 == true)
        {
            CheckListController.isCheckListOn = false;
            b1 = false;
            b2 = false;
        }
	}
    void DestroyGarbage()
    {
        
    }
    void DestroyChild()
    {
        // With three or fewer children nothing is hidden, b1 stays false and the checklist flag is
        // not cleared.
        if (transform.childCount > 2)
        {
            gameObject.transform.GetChild(2).gameObject.SetActive(false);
            b1 =true;
            
        }
        
    }
    void  DestroylastChild()
    {
        if (transform.childCount > 3)
        {
            gameObject.transform.GetChild(3).gameObject.SetActive(false);
            b2 = true;
        }
       
    }
}
