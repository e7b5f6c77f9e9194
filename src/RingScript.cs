using UnityEngine;

/// <summary>
/// Sits on each ring of a level; the level is complete once the player has passed through all of them.
/// </summary>
public class RingScript : MonoBehaviour {

	public static int levelRings;
	public static int RingsCounter;
	public static bool levelComplete;

	void Start () {
		RingsCounter = 0;
		levelComplete = false;
		levelRings = FindObjectsOfType<RingScript> ().Length;
	}

	public void OnTriggerEnter(Collider col){
		if (col.tag == "Player") {
			gameObject.SetActive (false);
			RingsCounter++;
			if (RingsCounter == levelRings) {
				levelComplete = true;
			}
		}
	}

}
