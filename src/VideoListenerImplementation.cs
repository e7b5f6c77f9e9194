using UnityEngine;
using StartApp;

/// <summary>
/// Pays 500 coins for each rewarded video watched to the end.
/// </summary>
public class VideoListenerImplementation : StartAppWrapper.VideoListener {

	public void onVideoCompleted () {
		PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + 500);
	}

}
