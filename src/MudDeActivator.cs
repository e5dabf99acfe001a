using UnityEngine;

public class MudDeActivator : MonoBehaviour {
	/// <summary>
	/// Set once the scene's mud is in place; soap, shower, checklist and collars wait on it.
	/// </summary>
	public static bool isMud;

	void Start () {
		isMud = true;
	}
}
