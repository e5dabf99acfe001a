/*
 * Opens the collar selection panel when this object is clicked, no checklist is showing and the
 * mud flag is set; the shared isCat flag decides whether the cat or the dog option is shown.
 */
using UnityEngine;

public class collarSelection : MonoBehaviour {
    public GameObject selcDb, cat, dog;
    public static bool isCat;
    public int taskNum;
	// Use this for initialization
	void Start () {
        isCat=false;
	}
	
	// Update is called once per frame
	void Update () {
        // isCat is false until itemSelection gives the cat a collar, so the next click shows the
        // dog option and marks task taskNum complete at once.
        if (!isCat)
        {
            if (Utility.isClicked_2D(GetComponent<Collider2D>()) && !CheckListController.isCheckListOn && MudDeActivator.isMud)
            {
                if (AppController.isSound)
                {
                    GetComponent<AudioSource>().Play();
                }
                selcDb.SetActive(true);
                cat.SetActive(true);
            }
        }
        else
        {
            if (Utility.isClicked_2D(GetComponent<Collider2D>()) && !CheckListController.isCheckListOn && MudDeActivator.isMud)
            {
                if (AppController.isSound)
                {
                    GetComponent<AudioSource>().Play();
                }
                selcDb.SetActive(true);
                dog.SetActive(true);
                CheckListController.isTaskComplete[taskNum] = true;
            }
        }
	}
}
