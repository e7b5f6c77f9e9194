using UnityEngine;

/// <summary>
/// Sits on each bike; the bike burns petrol while the player controls it and time runs.
/// </summary>
public class BikeControl : MonoBehaviour {

	public bool activeControl;
	public BikeSetting bikeSetting = new BikeSetting ();

	[System.Serializable]
	public class BikeSetting {
		public Transform bikerMan;
		public Transform[] cameraSwitchView;
	}

	void Update () {
		FailedScript.OnPetrol = activeControl && Time.timeScale > 0;
	}

}
