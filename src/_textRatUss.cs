/*
 * Each GUI pass, unless a dialogue or ad is showing, this draws a fixed question label beside the
 * object's screen position, first restyling the skin's first custom style.
 */
using UnityEngine;

public class _textRatUss : MonoBehaviour {

    public GUISkin bubbleStyle;
    Vector2 rectPosition;
    public string text;
    public int fontSize = 25;
    public float xPosition = 20.0f, ypositon = 5.0f;
    public Color textColor = Color.white;
     

    void OnGUI()
    {

        if (!AppController.isDialogue && !AppController.isAdShowing)
        {

            // Assigned every pass, so any inspector value of text is overwritten.
            text = "Do you like  \nOur Game ?";

            rectPosition = Camera.main.WorldToScreenPoint(gameObject.transform.position);

            bubbleStyle.customStyles[0].normal.textColor = textColor;
            bubbleStyle.customStyles[0].fontSize = Mathf.FloorToInt(AppController.getMWidth(fontSize));

            // The y is flipped because WorldToScreenPoint counts from the screen bottom while GUI
            // counts from the top.
            GUI.Label(new Rect(rectPosition.x - AppController.getMWidth(xPosition), Screen.height - rectPosition.y - AppController.getMHeight(ypositon), 0, 0), text, bubbleStyle.customStyles[0]);
        }
    }


    // Use this for initialization
    void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {

	}
}
