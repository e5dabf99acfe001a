using UnityEngine;

public class checkListEnable : MonoBehaviour {
    public GameObject checkList;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Opens the checklist only while MudDeActivator.isMud holds.
        if (Utility.isClicked_2D(GetComponent<Collider2D>()) && MudDeActivator.isMud==true)
        {
            checkList.GetComponent<Animator>().SetBool("on", true);
        }
	}
}
