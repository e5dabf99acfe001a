using UnityEngine;

public class mainMenueBtnQuit : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Quitting is blocked while a dialogue or ad shows, and needs EscapeScript.isRatus.
        if (Utility.isClicked_2D(this.GetComponent<Collider2D>()) && !AppController.isDialogue && EscapeScript.isRatus && !AppController.isAdShowing)
        {
            Utility.SoundPollInitCall();

            Application.Quit();
        }
    }
}
