/*
 * Hides fur pieces and finishes the cat or dog trim through named methods; each finish shows the
 * drag scissor's renderer again, hides that pet's collider object and the scissor animation
 * object, and sets a shared flag. Once both flags are set, Update turns off the drag scissor's
 * collider.
 */
using UnityEngine;

public class scissorAnim : MonoBehaviour
{
	public GameObject scissorforDrag;
    public GameObject scissoranim, catCol, dogCol;
    public static  bool Iscat = false, Isdog = false;
	public   GameObject cFurLear, cFurRear, cFurNeck, cFurTail,
dFurLear, dFurRear, dFurNeck, dFurTail, dFurHead;
    
	// Use this for initialization
	void Start ()
	{
        // Static flags outlive this object, so Start clears them; otherwise flags left from a
        // previous run would switch the scissor off at once.
        Iscat = false;
        Isdog = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
       
        // Once both pets are trimmed, the drag scissor is switched off until the scene starts again.
        if (Iscat && Isdog)
        {
           scissorforDrag .GetComponent<Collider2D>().enabled = false;
        }
	}
    void CatCutting()
    {
        scissorforDrag.GetComponent<Renderer>().enabled = true;
        catCol.GetComponent<Collider2D>().enabled = false;
        catCol.SetActive(false);
        
		scissoranim.SetActive (false);
        Iscat = true;
    }
    void DogCutting()
    {
        scissorforDrag.GetComponent<Renderer>().enabled = true;
        dogCol.GetComponent<Collider2D>().enabled = false;
		dogCol.SetActive (false);
        Isdog = true;
		scissoranim.SetActive (false);
       
	
    }

   
   

	/// <summary>
	/// hair1 to hair4 each hide one cat fur piece and hair5 to hair9 each hide one dog fur piece.
	/// </summary>
	void hair1()
	{
		cFurLear.SetActive (false);
	}
	void hair2()
	{
		cFurRear.SetActive (false);
	}
	void hair3()
	{
		cFurNeck.SetActive (false);
	}
	void hair4()
	{
		cFurTail.SetActive (false);
	}
	void hair5()
	{
		dFurNeck.SetActive (false);
	}
	void hair6()
	{
		dFurRear.SetActive (false);
	}
	void hair7()
	{
		dFurLear.SetActive (false);
	}
	void hair8()
	{
		dFurHead.SetActive (false);
	}
	void hair9()
	{
		dFurTail.SetActive (false);
	}
}
