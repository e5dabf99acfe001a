using UnityEngine;

/// <summary>
/// With test set, this object spawns by showing a random child every 2 s. Otherwise it is a
/// tappable item that hides itself after about a second visible.
/// </summary>
public class GemsKill : MonoBehaviour {
    private float time;
    public GameObject CheckList, Tic, mainWork;
    public Sprite sp;
    public static int count = 0;
    public bool test;
    public string path;
    void Start()
    {
        if (!test) {
            sp = GetComponent<SpriteRenderer>().sprite;
        }
        if (test)
        {
            InvokeRepeating("rand1", 0f, 2f);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (!test)
        {
            // time resets when the object hides, so each appearance lasts about 1 s.
            time += Time.deltaTime;
            if (time >= 1f)
            {
                gameObject.SetActive(false);
                time = 0;
            }

            // The first tap of each appearance swaps the sprite for the Resources asset at path plus
            // the sprite's name. count is static, shared by every instance.
            if (Utility.isClicked_2D(GetComponent<Collider2D>()) && GetComponent<SpriteRenderer>().sprite == sp)
            {
                GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(path + GetComponent<SpriteRenderer>().sprite.name);
                count++;
            }
        }
    }

    void rand1()
    {
           
        // The integer Random.Range excludes its upper bound, so any child can be picked. At least
        // one child is needed.
        int val = Random.Range(0, gameObject.transform.childCount);
        gameObject.transform.GetChild(val).gameObject.SetActive(true);
        gameObject.transform.GetChild(val).gameObject.transform.localPosition = new Vector3(Random.Range(-2.62f, 2.62f), Random.Range(-3.35f, 3.35f));
      
    }

    /// <summary>
    /// Restores the original sprite so the next appearance starts untapped.
    /// </summary>
    void OnDisable()
    {
        if (!test)
        {
            GetComponent<SpriteRenderer>().sprite = sp;

        }
    }
    /// <summary>
    /// Plays the sound each time the item is shown, if music is on.
    /// </summary>
    void OnEnable()
    {
        if (!test)
        {
            if (AppController.isMusic && !GetComponent<AudioSource>().isPlaying)
            {
                GetComponent<AudioSource>().Play();

            }
        }
    }
}
