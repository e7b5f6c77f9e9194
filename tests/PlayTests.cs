/*
 * Plays levels 3 and up as the host builds them, with the bike chosen in the garage when a test
 * sets one. Timing is checked by counting frames: at timeScale 1 a frame is 1/60 s, and Press adds
 * one frame of its own. Scripts keep static fields across loads, which some checks read directly.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayTests : Screen {
	[Fact]
	public void TheChosenBikeIsSpawnedAtBikePosWithTheCameraOnIt () {
		Load (1);
		Press ("FreeVideos", "FreeVideos", "Next", "OnBuy", "Select");
		// Scenes.Load, not Load, so the CarNo stored by Select is kept and Bike2 is spawned.
		Scenes.Load (3);
		GameObject bike = GameObject.FindWithTag ("Player");
		BikeCamera camera = GameObject.FindObjectsOfType<BikeCamera> ()[0];
		Assert.Equal ("Bike2", bike.name);
		Assert.Equal (GameObject.Find ("BikePos").transform.position, bike.transform.position);
		Assert.True (bike.GetComponent<BikeControl> ().activeControl);
		Assert.Same (bike.transform, camera.target);
		Assert.Equal (bike.transform.position, camera.transform.position);
		// Level 3 hides the delivery objects; level 13 shows them.
		Assert.False (Shown ("boxcontainer") || Shown ("bikebox"));
		Scenes.Load (13);
		Assert.True (Shown ("boxcontainer") && Shown ("box1"));
	}

	[Fact]
	public void TheHudCountsRingsAndTheLastOneCompletesTheLevel () {
		Load (3);
		GameObject panel = GameObject.FindObjectsOfType<GUIManager> ()[0].completepanel;
		Assert.False (panel.activeSelf);
		// A collider on an untagged object does not pass the ring.
		GameObject.Find ("Ring1").GetComponent<RingScript> ().OnTriggerEnter (new GameObject ("rock").AddComponent<Collider> ());
		Assert.True (Shown ("Ring1"));
		Scenes.Touch ("Ring1");
		Scenes.Touch ("Ring2");
		Scenes.Run (1);
		Assert.Equal ("2", Text ("RingsCounter"));
		Assert.Equal ("3", Text ("totalrings"));
		Assert.False (Shown ("Ring1") || Shown ("CompletePanel"));
		Scenes.Touch ("Ring3");
		Scenes.Run (1);
		Assert.True (Shown ("CompletePanel"));
		Press ("Next");
		Assert.False (panel.activeSelf || RingScript.levelComplete);
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void PauseStopsTimeAndFuelAfterASecondAndTheButtonsSwapSoundAndSteering () {
		Load (3);
		Press ("Pause");
		Assert.True (Shown ("pausepanel") && AudioListener.pause && !Shown ("controls"));
		// The Press frame plus 58 makes 59 frames, just under a second, and time still runs; two
		// more pass one second and time stops.
		Scenes.Run (58);
		Assert.Equal (1, Time.timeScale);
		Scenes.Run (2);
		Assert.Equal (0, Time.timeScale);
		// With time stopped the fuel does not drain.
		float fuel = GameObject.Find ("healthSlider").GetComponent<Slider> ().value;
		Scenes.Run (60);
		Assert.Equal (fuel, GameObject.Find ("healthSlider").GetComponent<Slider> ().value);
		Press ("OnResume");
		Assert.Equal (1, Time.timeScale);
		Assert.True (Shown ("controls") && !Shown ("pausepanel") && !AudioListener.pause);
		Press ("offvolume");
		Assert.True (AudioListener.pause && Shown ("offvolumebar") && !Shown ("OnVolumebar"));
		Press ("OnVolume");
		Assert.True (!AudioListener.pause && Shown ("OnVolumebar") && !Shown ("offvolumebar"));
		Press ("OnTiltControl");
		Assert.True (Shown ("ringTilt") && !Shown ("left") && !Shown ("right") && !Shown ("ringbuttton"));
		Press ("OnButtonControl");
		Assert.True (Shown ("left") && Shown ("right") && Shown ("ringbuttton") && !Shown ("ringTilt"));
		// Leaving the pause panel within its first second: the pending freeze is cancelled.
		Press ("Pause", "OnResume");
		Scenes.Run (60);
		Assert.Equal (1, Time.timeScale);
		Press ("Pause", "OnTiltControl");
		Scenes.Run (60);
		Assert.True (Time.timeScale == 1 && !AudioListener.pause && !Shown ("pausepanel"));
	}

	[Fact]
	public void TheTankDrainsAndIsRefilledTwiceThenTheLevelFails () {
		Load (3);
		Slider tank = GameObject.Find ("healthSlider").GetComponent<Slider> ();
		// On a full tank the press opens no refill panel, and two refills are left.
		Press ("OnRefiil");
		Assert.False (Shown ("Refillingpanel"));
		Assert.Equal ("2", Text ("refilltextcounter"));
		Scenes.Run (60);
		// One second drains 0.1 to 1 unit from the full 30.
		Assert.InRange (tank.value, 29, 29.9f);
		for (int refill = 0; refill < 2; refill++) {
			// 3050 frames, about 51 s, empty the tank.
			Scenes.Run (3050);
			Assert.Equal (0, tank.value);
			Assert.True (Shown ("rifillbutton") && Shown ("rokdoPanel"));
			// A second press while the tank fills uses no refill.
			Press ("OnRefiil", "OnRefiil");
			Assert.True (Shown ("Refillingpanel"));
			// 418 frames, about 7 s, fill it to 30 again.
			Scenes.Run (418);
			Assert.Equal (30, tank.value);
			Assert.False (Shown ("Refillingpanel") || Shown ("rifillbutton"));
		}
		Scenes.Run (3050);
		Press ("OnRefiil");
		Assert.True (Shown ("NoMoreRefilsYouHave") && !Shown ("Refillingpanel"));
		// The Press frame plus 178 makes 179 frames and the fail panel is not yet up; the 180th
		// frame, three seconds after the press, shows it and stops time.
		Scenes.Run (178);
		Assert.False (Shown ("failpanel"));
		Scenes.Run (1);
		Assert.True (Shown ("failpanel") && !Shown ("NoMoreRefilsYouHave"));
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void TheBoxIsPickedUpAtBox1AndDroppedAtTheDropSpot () {
		Load (13);
		Assert.False (Shown ("bikebox") || Shown ("box2"));
		// Reaching the drop spot before the box was picked up drops nothing.
		Scenes.Touch ("drop");
		Scenes.Run (1);
		Assert.False (Shown ("box2"));
		Scenes.Touch ("box1");
		Scenes.Run (1);
		Assert.True (Shown ("bikebox") && !Shown ("box1") && !Shown ("box2"));
		Scenes.Touch ("drop");
		Scenes.Run (1);
		Assert.True (Shown ("box2") && !Shown ("bikebox") && CompleteScript.dropkrdiaisne);
	}

	[Fact]
	public void LeavingLoadsTheMainMenuAndRestartReloadsTheLevel () {
		Load (1);
		// The garage's OnMainMenu loads level 0 and sets the static GUIManager.OnMain, which
		// outlives the load.
		Press ("OnMainMenu");
		Assert.Equal (0, Application.loadedLevel);
		Assert.True (GUIManager.OnMain);
		Load (4);
		Press ("OnHome");
		Assert.Equal (0, Application.loadedLevel);
		Load (4);
		// Restart reloads level 4 through LoadLevel only; Press does not build scenes, so nothing
		// is left.
		Press ("Restart");
		Assert.Equal (4, Application.loadedLevel);
		Assert.Empty (GameObject.FindObjectsOfType<GameObject> ());
	}
}
