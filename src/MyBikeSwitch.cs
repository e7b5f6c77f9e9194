/*
 * Unity component whose Start and Update callbacks are both empty.
 */
using FGUnity.Utils;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



public class MyBikeSwitch : MonoBehaviour {



	void Start () {

	}
	

	void Update () {
		
	}
}
