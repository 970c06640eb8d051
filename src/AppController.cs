using UnityEngine;

/// <summary>
/// The game's shared state. totalMoney, the money the player owns, is kept in PlayerPrefs; the rest
/// lasts for the run.
/// </summary>
public class AppController {

	public static float score;
	public static float timer;
	public static float gravityScale;
	public static bool gameOver;
	public static bool isDialogue;
	public static bool dialogStore;
	public static bool somethingDetected;
	public static bool watchPositionChange;
	public static bool diamondHere;
	public static bool moneyCaught;
	public static bool chartBoostMainMenu;
	public static bool IsSound = true;
	public static GameObject instantiatedInStore;
	public static GameObject diamondAnim;

	public static float totalMoney {
		get { return PlayerPrefs.GetFloat("totalMoney"); }
		set { PlayerPrefs.SetFloat("totalMoney", value); }
	}

	public static void ButtonsOff(GameObject[] objects, bool on) {
		foreach(GameObject o in objects) {
			o.SetActive(on);
		}
	}

	// Sizes and positions are laid out on a 720 x 1280 portrait screen.
	public static float getMWidth(float v) {
		return v * Screen.width / 720f;
	}

	public static float getMHeight(float v) {
		return v * Screen.height / 1280f;
	}
}
