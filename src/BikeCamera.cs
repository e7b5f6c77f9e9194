using UnityEngine;

/// <summary>
/// The play camera; GUIManager hands it the bike to follow.
/// </summary>
public class BikeCamera : MonoBehaviour {

	public Transform target;
	public int Switch;
	public Transform[] cameraSwitchView;
	public Transform BikerMan;

	void Update () {
		transform.position = target.position;
	}

}
