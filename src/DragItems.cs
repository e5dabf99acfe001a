/*
 * Moves a given object under the first touch. Update is empty, so dragging happens only while
 * dragStrat is called each frame with that object. A touch that begins on the object's collider
 * stores the offset from touch to object and sets detaced, and the object then follows the touch
 * at that offset until the touch ends.
 */
using UnityEngine;

public class DragItems : MonoBehaviour {

    private Vector2 offset;
    private Vector3 initialPosition;
    public bool detaced;
    private float time, time1;


    void Awake()
    {
       
    }
    
    void Start () {
        
    }
    
    void Update () {

        

    }

    public void dragStrat(GameObject play) {
         if (Utility.isTouched())
        {
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Began && play.GetComponent<Collider2D>() == Physics2D.OverlapPoint(Utility.getPositionVector2()))
            {
                offset = new Vector2(play.transform.position.x - Utility.getPositionVector2().x, play.transform.position.y - Utility.getPositionVector2().y);
                detaced = true;
            }
            if (detaced)
            {
                // The new Vector3 gets z 0, so a dragged object moves onto the z = 0 plane.
                play.transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y);
            }
        }
        if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && detaced)
        {
            detaced = false;
        }
    }
}
