using UnityEngine;

public class TwoXThreeX : MonoBehaviour {

	public float timer;	
	// Use this for initialization
	void OnEnable () {
		// Hides this multiplier timer seconds after each time it is shown.
		Invoke("OffMe" , timer);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OffMe()
	{
		gameObject.SetActive(false);
	}
}
