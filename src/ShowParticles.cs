using UnityEngine;

public class ShowParticles : MonoBehaviour {
	public GameObject particle;
	private static ShowParticles current;

	void Awake () {
		current = this;
	}

	/// <summary>
	/// Moves the particles to the point and shows them afresh.
	/// </summary>
	public static void ClickCall (Vector2 pos) {
		current.particle.transform.position = pos;
		current.particle.SetActive(false);
		current.particle.SetActive(true);
	}
}
