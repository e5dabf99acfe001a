/*
 * Drags this object by touch until it meets a target, then starts a removal animation and disables
 * itself. Update acts on the drag state left by the previous frame. While dragged it shows hand,
 * and once its bounds overlap those of other it activates other, sets the remove bool on pimple's
 * Animator, hides hand and disables this object. While released it eases back to where it stood at
 * Awake. dragStrat runs last and updates that state from the touch.
 */
using UnityEngine;

public class InjectionDrag : MonoBehaviour {

    public GameObject other;
    public GameObject hand;
    public GameObject pimple;

    private Vector2 offset;
    private Vector3 initialPosition;
    public bool detaced;
    private float time, time1;


    void Awake()
    {
        initialPosition = transform.position;
    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {


        if (detaced)
        {
            hand.SetActive(true);
            if (other.GetComponent<Collider2D>().bounds.Intersects(GetComponent<Collider2D>().bounds))
            {
                other.SetActive(true);
                pimple.GetComponent<Animator>().SetBool("remove", true);
                hand.SetActive(false);
                gameObject.SetActive(false);
            }
        }
        if (!detaced)
        {
            time += Time.deltaTime;

            // time keeps growing while released, and Lerp clamps it to 1, so the object is home
            // once time reaches 1; after 3 s it is snapped there and the timer restarts.
            if (time < 3)
            {
                transform.position = Vector3.Lerp(transform.position, initialPosition, time);
            }
            if (time > 3)
            {
                transform.position = initialPosition;
                time = 0;
            }
        }


        dragStrat(gameObject);
    }

    public void dragStrat(GameObject play)
    {
        if (Utility.isTouched())
        {
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Began && play.GetComponent<Collider2D>() == Physics2D.OverlapPoint(Utility.getPositionVector2()))
            {
                offset = new Vector2(play.transform.position.x - Utility.getPositionVector2().x, play.transform.position.y - Utility.getPositionVector2().y);
                detaced = true;
            }
            if (detaced)
            {
                play.transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y);
            }


        }
        if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && detaced)
        {
            detaced = false;
        }
       



    }

    /// <summary>
    /// Runs on every disable, including the one in Update, and adds one to AppController.dogScene
    /// each time.
    /// </summary>
    void OnDisable() { AppController.dogScene++; }
}
