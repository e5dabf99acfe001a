/*
 * Lets the player drag the soap once it is touched while no checklist is open and the mud flag is
 * set, and starts each of six spot animations when the soap's bounds overlap that spot. Each spot
 * sets its own static flag; once all six are set, soap is marked done and checklist task 2
 * complete. When the touch ends the soap goes back to where it started.
 */
using UnityEngine;

public class soapDrag : MonoBehaviour
{
    private bool detected;
    private Vector3 initialPosition;
    private Vector2 offset;

    public GameObject soap1, soap2, soap3, soap4, soap5, soap6;
    public static bool d1, d2, d3, d4, d5, d6;
    void Awake()
    {
        // Spot animators start disabled so each plays only after the soap reaches it.
        soap1.GetComponent<Animator>().enabled = false;
        soap2.GetComponent<Animator>().enabled = false;
        soap3.GetComponent<Animator>().enabled = false;
        soap4.GetComponent<Animator>().enabled = false;
        soap5.GetComponent<Animator>().enabled = false;
        soap6.GetComponent<Animator>().enabled = false;
        
    }
    void Start()
    {
        // The position is captured once, so every release returns the soap to the same place.
        initialPosition = gameObject.transform.position;
        d1 = false;
        d4 = false;
        d5 = false;
        d2 = false; d3 = false; d6 = false;
    }

    void Update()
    {
        if (Utility.isTouched())
        {
            // detected latches the grab, so the offset is taken only on the first frame and the
            // soap does not jump under the finger.
            if (Utility.isClicked_2D(GetComponent<Collider2D>()) && detected == false && CheckListController.isCheckListOn == false&& MudDeActivator.isMud==true)
            {
                 if (!GetComponent<AudioSource>().isPlaying)
                {
                    if (AppController.isSound)
                    {
                        GetComponent<AudioSource>().Play();
                    }
                }
                // Offset is soap position minus touch point; soap at (2,1) touched at (1.5,0.5)
                // gives (0.5,0.5), which is added back each frame to keep the same grip.
                offset = new Vector2(gameObject.transform.position.x - Utility.getPositionVector2().x, gameObject.transform.position.y - Utility.getPositionVector2().y);
                detected = true;
            }
            if (detected == true)
            {
                gameObject.transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
                // Overlap uses axis-aligned bounding boxes, and staying over a spot just sets its
                // flag again.
                if (GetComponent<Collider2D>().bounds.Intersects(soap1.GetComponent<Collider2D>().bounds))
                {
                    soap1.GetComponent<Animator>().enabled = true;
                    d1 = true;
                }
                if (GetComponent<Collider2D>().bounds.Intersects(soap2.GetComponent<Collider2D>().bounds))
                { soap2.GetComponent<Animator>().enabled = true;
                    d2 = true;
                }
                if (GetComponent<Collider2D>().bounds.Intersects(soap3.GetComponent<Collider2D>().bounds))
                { soap3.GetComponent<Animator>().enabled = true;
                    d3 = true;
                }
                if (GetComponent<Collider2D>().bounds.Intersects(soap4.GetComponent<Collider2D>().bounds))
                    {soap4.GetComponent<Animator>().enabled = true;
                    d4 = true;
                }
                if (GetComponent<Collider2D>().bounds.Intersects(soap5.GetComponent<Collider2D>().bounds))
                { soap5.GetComponent<Animator>().enabled = true;
                    d5 = true;
                }
                if (GetComponent<Collider2D>().bounds.Intersects(soap6.GetComponent<Collider2D>().bounds))
                {soap6.GetComponent<Animator>().enabled = true;
                    d6 = true;
                }
                if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && detected == true)
                {
                    // Clearing the latch means the next drag must start with a fresh press on the
                    // soap.
                    GetComponent<AudioSource>().Stop();
                    detected = false;
                    
                    transform.position = initialPosition;
                   
                    
                }
            }
        }
        if (d1 && d2 && d3 && d4 && d5 && d6)
        {
            CheckListController.isSoapDone = true;
            CheckListController.isTaskComplete[2] = true;
            d1 = false;
            d2 = false;
            d3 = false;
            d4 = false;
            d5 = false;

        }
        
        
    }
   
}
