using UnityEngine;
public class SoapFoamDisable : MonoBehaviour {
/// <summary>
/// Shared by every instance and raised once per disable; nothing here resets it.
/// </summary>
public static int count=0;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}
    /// <summary>
    /// Counts every disable, including scene unload, so the total can exceed the number of foam
    /// objects.
    /// </summary>
    private void OnDisable()
    {
       count++;
    }
}
