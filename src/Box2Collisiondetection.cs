/*
 * Raises a static flag when a Player-tagged collider enters this trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

using FGUnity.Utils;
using UnityEngine.UI;

public class Box2Collisiondetection : MonoBehaviour {

	

	/// <summary>
	/// Static, so every instance shares it and each Start clears it.
	/// </summary>
	public static bool Box2Colllision;

	void Start () {
		Box2Colllision = false;
	}
	

	void Update () {		

	}
	public void OnTriggerEnter(Collider col){
		if (col.tag == "Player") {
			Box2Colllision = true;
			print ("box2collision");
		}
	}

}
