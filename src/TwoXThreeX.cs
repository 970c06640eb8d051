using UnityEngine;

public class TwoXThreeX : MonoBehaviour {

	public float timer;	
	// Use this for initialization
	void Start () {
		// Hides this multiplier timer seconds after Start.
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
