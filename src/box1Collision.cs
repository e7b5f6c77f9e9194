using UnityEngine;

/// <summary>
/// The pick-up spot of the box delivery; CompleteScript reads Box1Collides.
/// </summary>
public class box1Collision : MonoBehaviour {

	public static bool Box1Collides;

	void Start () {
		Box1Collides = false;
	}

	public void OnTriggerEnter(Collider col){
		if (col.tag == "Player") {
			Box1Collides = true;
			print ("box1collision");
		}
	}

}
