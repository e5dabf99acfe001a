using UnityEngine;

public class branchesAnimDone : MonoBehaviour {

    public GameObject branch;
    public static int count=0;
    public Animator broomAnim;
    public int branchNo;
    /// <summary>
    /// Static, so all four branches share one flag array indexed by branchNo 0 to 3.
    /// </summary>
    private static bool[] isDone=new bool[4];
    /// <summary>
    /// Each instance clears every flag and the count when enabled, so a late enable wipes progress
    /// already made.
    /// </summary>
    void OnEnable()
    {
        count = 0;
        for (int i = 0; i < isDone.Length; i++)
        {
            isDone[i] = false;
        } 
    }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Broom animation starts only once all four flags are set; branchNo outside 0 to 3 throws.
    /// </summary>
    void BranchDrop()
    {
        branch.SetActive(true);
        

        isDone[branchNo] = true;
        if (isDone[0] && isDone[1] && isDone[2] && isDone[3])
        {
            broomAnim.enabled = true;
            
        }

        gameObject.SetActive(false);
        
    }
    /// <summary>
    /// Feeds the count broomActivation waits on to reach exactly 4.
    /// </summary>
    private void OnDisable()
    {
        count++;
    }
}
