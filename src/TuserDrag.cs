using UnityEngine;

/// <summary>
/// Moves a tool sprite by touch and springs it back to where it started when released. Four flags
/// pick its behaviours, and each one disables the tool when an AppController counter reaches its
/// threshold or when it is dropped on its target. Because the flags are checked separately, one
/// object can run several behaviours. Every disable increments AppController.dogScene.
/// </summary>
public class TuserDrag : MonoBehaviour {

	public GameObject[] point;
	public GameObject tray;
	public GameObject other;
	private Vector2 offset;
	private Vector3 initialPosition;
	public bool detaced;
	private float time;
	private float time1;
	public bool isTuser; 
	public bool isCotton; 
	public bool isIce; 
	public bool isBandge;
	
	void Awake () {
		// Captured in Awake as the spring-back target.
		initialPosition = transform.position;
		if (isBandge) {
			// The integer Random.Range excludes its maximum, so one of sprites 1 to 9 is chosen.
			GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("NewAssets/pet wet doctor/New folder/New folder/New folder/things/"+Random.Range(1,10));
			// The drop target shows the same sprite that the bandage carries.
			other.GetComponent<SpriteRenderer>().sprite = GetComponent<SpriteRenderer>().sprite;
		}
	}
	void Start () {

	}
	void Update () {
		if (isTuser) {
			tuseWork();		
		}
		if (isCotton) {
			cottonWork();		
		}
		if (isIce) {
			iceWork();		
		}
		if (isBandge) {
			BandgeWork();		
		}

		dragStrat(gameObject);
		// While released, time adds deltaTime and is used as the Lerp factor, so the tool eases
		// back faster each frame. Past 3 seconds it snaps exactly home and the timer restarts.
		if (!detaced) {
			time += Time.deltaTime;
			if (time < 3) {
				transform.position = Vector3.Lerp(transform.position, initialPosition, time);
			}
			if (time > 3) {
				transform.position = initialPosition;
				time = 0;
			}
		}

	}	
	public void dragStrat(GameObject play){
		if (Utility.isTouched() )             
		{ 
			// A drag starts only on the touch's first frame and only if the collider under the
			// touch is this object's. The offset keeps the grab point under the finger.
			if(Utility.getTouched_Phase2D(0)==TouchPhase.Began && !detaced && (play.GetComponent<Collider2D>())==Physics2D.OverlapPoint(Utility.getPositionVector2()))
			{
				offset = new Vector2(play.transform.position.x - (Utility.getPositionVector2().x), play.transform.position.y - (Utility.getPositionVector2().y));
				detaced = true;
				for(int i = 0; i<point.Length; i++)
				{
					point[i].SetActive(true);
				}
			}
			if(detaced){
				play.transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y);
			}
		}
		// The release check is outside the isTouched block; ending the drag hides the hint points.
		if(Utility.getTouched_Phase2D(0)==TouchPhase.Ended  && detaced)
		{
			
			for(int i = 0; i<point.Length; i++)
			{
				point[i].SetActive(false);
			}
			detaced = false;
		}
	}
	private void tuseWork(){
		if (!detaced) {
			tray.GetComponent<Animator>().SetBool("tray",false);
			// Four dust hits while not held finish this tool and reset the counter.
			if(AppController.dust == 4){
				AppController.dust = 0;
				gameObject.SetActive(false);
			}
		}
		if (detaced) {
			tray.SetActive(true);
			tray.GetComponent<Animator>().SetBool("tray",true);
			// The effect fires only while the third child is active, and that child is then
			// hidden, so each contact with the tray counts once.
			if(tray.GetComponent<Collider2D>().bounds.Intersects(GetComponent<Collider2D>().bounds) && transform.GetChild(2).gameObject.activeSelf){
				tray.transform.GetChild(0).gameObject.SetActive(true);
				transform.GetChild(2).gameObject.SetActive(false);

			}
		}
	}
	private void cottonWork(){
		// Cotton finishes at 3 stitches and ice at 4 swellings, in each case only once released.
		if (!detaced && AppController.stitch >=3) {
			AppController.stitch = 0;
			gameObject.SetActive(false);
		}
	}
	private void iceWork(){
		if (!detaced && AppController.swel >=4) {
			AppController.swel = 0;
			gameObject.SetActive(false);
		}
	}
	private void BandgeWork(){
		if (detaced) {
			// Dropping the bandage on its target reveals the target, plays its sound and removes
			// the bandage.
			if(other.GetComponent<Collider2D>().bounds.Intersects(GetComponent<Collider2D>().bounds)){
				for(int i = 0; i<point.Length; i++)
				{
					point[i].SetActive(false);
				}
				other.GetComponent<SpriteRenderer>().enabled = true;
				if(AppController.isMusic && !other.GetComponent<AudioSource>().isPlaying){
					other.GetComponent<AudioSource>().Play();
				}
				gameObject.SetActive(false);
			}
		}
	}
	void OnDisable(){
			// Any deactivation counts toward dogScene, which gameCheck watches for 8.
			AppController.dogScene++;
	}
}
