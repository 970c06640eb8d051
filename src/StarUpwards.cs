using UnityEngine;

public class StarUpwards : MonoBehaviour {
    public float increment;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Rises by increment units every frame and is destroyed once it is above y = 7.
        transform.position = new Vector3(transform.position.x, transform.position.y + increment, transform.position.z);
        if(transform.position.y > 7)
        {
            Destroy(gameObject);
        }
	}
}
