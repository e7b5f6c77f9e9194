/*
 * Loads the garage with every stored value zeroed, presses its buttons with a frame after each and
 * checks which objects are active, the coins and the money text. Stored values outlive scene
 * loads, and the mode test relies on this to set Mode between two loads.
 */
using UnityEngine;
using Xunit;

public class GarageTests : Screen {
	[Fact]
	public void NextAndPreviousWrapAndALockedBikeShowsItsLock () {
		Load (1);
		Assert.True (Shown ("Bike1") && Shown ("selectbuttton"));
		Press ("Next");
		Assert.True (Shown ("Bike2") && Shown ("lock1"));
		Assert.False (Shown ("Bike1") || Shown ("selectbuttton"));
		Press ("Next");
		Assert.True (Shown ("Bike3") && Shown ("lock2") && !Shown ("lock1"));
		Press ("Next");
		Assert.True (Shown ("Bike1") && Shown ("selectbuttton"));
		Assert.False (Shown ("Bike3") || Shown ("lock2"));
		Press ("Previous");
		Assert.True (Shown ("Bike3") && !Shown ("Bike1"));
	}

	[Fact]
	public void EachFreeVideoAdds500Coins () {
		Load (1);
		Press ("FreeVideos");
		Assert.Equal ("500", Text ("money"));
		Press ("FreeVideos");
		Assert.Equal (1000, PlayerPrefs.GetInt ("Coins"));
		Assert.Equal ("1000", Text ("money"));
	}

	[Fact]
	public void BuyingTakesThePriceAndTheBikeStaysBought () {
		Load (1);
		// 1000 coins do not buy Bike3: the coins and lock2 stay.
		Press ("Next", "Next", "FreeVideos", "FreeVideos", "OnBuy");
		Assert.Equal (1000, PlayerPrefs.GetInt ("Coins"));
		Assert.True (Shown ("lock2") && !Shown ("selectbuttton"));
		// Buying Bike2 takes the whole 1000.
		Press ("Previous", "OnBuy");
		Assert.Equal (0, PlayerPrefs.GetInt ("Coins"));
		Assert.True (Shown ("selectbuttton") && !Shown ("lock1"));
		Press ("Next", "OnBuy");
		Assert.True (Shown ("lock2"));
		// Four videos make 2000, all of which Bike3 takes.
		Press ("FreeVideos", "FreeVideos", "FreeVideos", "FreeVideos", "OnBuy");
		Assert.Equal (0, PlayerPrefs.GetInt ("Coins"));
		Assert.True (Shown ("selectbuttton") && !Shown ("lock2"));
		Press ("Next", "Next");
		Assert.True (Shown ("Bike2") && Shown ("selectbuttton") && !Shown ("lock1"));
		Press ("Next");
		Assert.True (Shown ("Bike3") && Shown ("selectbuttton") && !Shown ("lock2"));
	}

	[Fact]
	public void SelectStoresTheBikeOnShowAndLoadsLevel2 () {
		Load (1);
		// Going back to Bike1 before Select stores 0; level 2 is not built by the host, so nothing
		// is left.
		Press ("FreeVideos", "FreeVideos", "Next", "OnBuy", "Previous", "Select");
		Assert.Equal (0, PlayerPrefs.GetInt ("CarNo"));
		Assert.Equal (2, Application.loadedLevel);
		Assert.Empty (GameObject.FindObjectsOfType<GameObject> ());
	}

	[Fact]
	public void DisplayMode1TurnsTheBoxAndCubesOff () {
		string[] parts = { "bikebox", "Cube1", "Cube2", "Cube3", "Cube4", "Cube5", "Cube6" };
		Load (1);
		// Set after Load, which zeroes Mode, and before Scenes.Load, which rebuilds the garage
		// without touching the stored values.
		PlayerPrefs.SetInt ("Mode", 1);
		Scenes.Load (1);
		foreach (string part in parts)
			Assert.False (GameObject.Find (part).GetComponent<MeshRenderer> ().enabled, part);
		Press ("Next");
		foreach (string part in parts)
			Assert.False (GameObject.Find (part).GetComponent<MeshRenderer> ().enabled, part);
	}

	[Fact]
	public void TheBikeOnShowTurnsBySpeedEachFrame () {
		Load (1);
		GameObject.Find ("Bike1").GetComponent<BikeRotationScript> ().speed = 2;
		// Two frames at speed 2 turn the bike to -5 degrees; the stub leaves angles unwrapped.
		Scenes.Run (2);
		Assert.Equal (-5, GameObject.Find ("Bike1").transform.eulerAngles.y);
	}
}
