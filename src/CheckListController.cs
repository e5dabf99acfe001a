using UnityEngine;

public class CheckListController : MonoBehaviour {
	public static bool isSoapDone;
	/// <summary>
	/// The list shows when the scene opens, until the dustbin closes it.
	/// </summary>
	public static bool isCheckListOn;
	/// <summary>
	/// One flag a task, by the task's number.
	/// </summary>
	public static bool[] isTaskComplete = new bool[8];

	void Start () {
		isTaskComplete = new bool[8];
		isSoapDone = false;
		isCheckListOn = true;
	}
}
