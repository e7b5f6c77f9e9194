using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts and the engine keep static state, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Loads a screen with the host's scene code and presses its buttons, as the host does.
/// </summary>
public abstract class Screen {
	protected static void Load (int level) {
		foreach (string key in new[] { "Coins", "unlock1", "unlock2", "Mode", "CarNo" })
			PlayerPrefs.SetInt (key, 0);
		Scenes.Load (level);
	}

	/// <summary>
	/// Presses each button in turn, with a frame after each.
	/// </summary>
	protected static void Press (params string[] buttons) {
		foreach (string button in buttons) {
			Assert.True (Scenes.Press (button), button);
			Scenes.Run (1);
		}
	}

	protected static bool Shown (string name) {
		return GameObject.Find (name) != null;
	}

	protected static string Text (string name) {
		return GameObject.Find (name).GetComponent<Text> ().text;
	}
}
