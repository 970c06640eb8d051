using UnityEngine;

/// <summary>
/// Button for buying ad removal. It hides itself once the RemoveAds preference is nonzero. On a tap
/// it shows a pressed sprite, then starts the "buy_pro" purchase through the InAppBtn on the
/// OpenIAB object.
/// </summary>
public class InAppPurchased : MonoBehaviour {

	public Sprite clickedSprite;
	public Sprite originalSprite;
	public GameObject[] moreFun;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
		if(PlayerPrefs.GetInt("RemoveAds") != 0) {
			if(moreFun.Length > 0) {
				// The first moreFun object moves to this button's place before the button is
				// hidden.
				moreFun[0].transform.position = transform.position;
			}
			gameObject.SetActive(false);
		}
		
		
		if(Utility.isClicked_2D(this.collider2D)) {
			this.GetComponent< SpriteRenderer >().sprite = clickedSprite;
			this.Invoke("Clicked" , 0.11f);
			// The sprite is restored at 0.1 s, just before Clicked runs at 0.11 s.
			this.Invoke("ChangeAgain" , 0.1f);
		}
	
	}

	void ChangeAgain() {
		this.GetComponent<SpriteRenderer>().sprite = originalSprite;
	}

	void Clicked () {
		
		GoogleAnalytics.GAActivity.Call("generateGAEvent", "UX", "touch" , "NoAdds" , null );
		GameObject.Find("OpenIAB").GetComponent< InAppBtn >().PurchaseCall("buy_pro");
	}
}
