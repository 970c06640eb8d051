/*
 * Resets AppController's per-scene state when a scene loads and fixes the camera to a 9:16
 * portrait aspect. When switchLevel is on, the back (Escape) key loads levelNumber.
 */
using UnityEngine;

public class MultirezForEach : MonoBehaviour {

	public GameObject[] tuttorial;
	public GameObject[] all;

	 bool whatReturned;

	public bool switchLevel;

	public int levelNumber;

	void Awake() {

		// The money grabbed in the scene before becomes the player's.
		AppController.totalMoney += AppController.score;
		AppController.watchPositionChange = false;
		
		// In scene 4, with totalMoney at least the price of item (0, 1), Economy.IsItOn decides
		// which button group gets which flag. In every other case whatReturned keeps its default
		// false, so all gets true and tuttorial gets false.
		if(Application.loadedLevel == 4 && AppController.totalMoney >= Economy.price(0,1)) {

			whatReturned = Economy.IsItOn(0 , 1); // (skin, level)
			AppController.ButtonsOff(all , whatReturned);
			AppController.ButtonsOff(tuttorial , !whatReturned);
		} 
		else {

			AppController.ButtonsOff(all , !whatReturned);
			AppController.ButtonsOff(tuttorial , whatReturned);
		}
		
		
		// for all scenes
		AppController.gravityScale = 1.0f;
		// Score is reset only after it has been added to totalMoney above, so the grabbed money is
		// not lost.
		AppController.score = 0.0f;
	    AppController.instantiatedInStore = null;
  	    AppController.gameOver = false;
	    AppController.diamondHere = false;
	    AppController.diamondAnim = null;
	    AppController.moneyCaught = false;
	    AppController.dialogStore = false;

	    AppController.isDialogue = false;
	    AppController.somethingDetected = false;

	}

	void Start () {
	
		Camera.main.aspect = 9f / 16f;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.GetKeyUp(KeyCode.Escape) && switchLevel && !AppController.isDialogue && !AppController.dialogStore) {
			// The open-dialogue checks keep the back key from leaving the scene while a dialogue
			// or the store dialog is showing.
			Application.LoadLevel(levelNumber);
		}
	}
}
