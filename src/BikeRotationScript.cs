/*
 * Spins this object about the downward axis by speed degrees every frame.
 */
using UnityEngine;

public class BikeRotationScript : MonoBehaviour {

	public float speed;
	void Start () {
	}
	

	void Update () {
		transform.Rotate(Vector3.down * speed);
	}

}
