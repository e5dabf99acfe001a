/*
 * Hides each lice object whose matching tweazer flag (l1 to l4) is set when LiceFalse is called;
 * lice whose flag is off stay visible.
 */
using UnityEngine;

public class traylicesAnim : MonoBehaviour {
    public GameObject lice1, lice2, lice3,lice4;
	// Use this for initialization
	void Awake () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void LiceFalse()
    {
        if (tweazer.l1)
        {
            lice1.SetActive(false);
        }
        if (tweazer.l2)
        {
            lice2.SetActive(false);
        }
        if (tweazer.l3)
        {
            lice3.SetActive(false);
        }
        if (tweazer.l4)
        {
            lice4.SetActive(false);
        }
    }
}
