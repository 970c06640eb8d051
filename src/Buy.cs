/*
 * Store purchase button. A click shows the pressed sprite and restores the original after 0.1 s.
 * At 0.11 s it reads the price from the parent's GenericText, then either unlocks that item
 * through Economy and shows congrats, or shows notEnoughCoins.
 */
using UnityEngine;

public class Buy : MonoBehaviour {
	public Sprite original;
	public Sprite pressed;

	SpriteRenderer spr;

    public GameObject notEnoughCoins;

	float price;

    public GameObject congrats;
	// Use this for initialization
	void Start () {
		spr = GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Utility.isClicked_2D(collider2D))
		{
			spr.sprite = pressed;
            Invoke("Clicked", 0.11f);
            Invoke("Change", 0.1f);
        }
	}
	
	void Change()
	{
		spr.sprite = original;
	}

    void Clicked()
    {
        price = transform.parent.GetComponent<GenericText>().myPrice;
        if(AppController.totalMoney >= price)
        {
            Economy.itemUnlocked(transform.parent.GetComponent<GenericText>().levelNumber, transform.parent.GetComponent<GenericText>().myNumber);
            congrats.SetActive(true);
        }
        else
        {
            notEnoughCoins.SetActive(true);
        }
        // The button hides itself after either outcome, so it takes no further clicks until it is
        // activated again.
        gameObject.SetActive(false);
    }
}
