/*
 * Close button with the same pressed-sprite timing as Buy. At 0.11 s it either shows the behind
 * object and hides its parent, first calling AppController.ButtonsOff on handHint when
 * congratsCross is set, or, with crossTodestory set, clears AppController.dialogStore and destroys
 * the object stored in AppController.instantiatedInStore.
 */
using UnityEngine;

public class Cross : MonoBehaviour {
	public Sprite original;
	public Sprite pressed;

	SpriteRenderer spr;

    public GameObject behind;

	float price;

    public bool crossTodestory;

    public bool congratsCross;

    public GameObject[] handHint;

	// Use this for initialization
	void Start () {
		spr = GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Utility.isClicked_2D(collider2D))
		{
			spr.sprite = pressed;
			Invoke("Clicked" , 0.11f);
            Invoke("Change", 0.1f);
		}
	}
	
	void Change()
	{
		spr.sprite = original;
	}
	
	void Clicked()
	{
        if (!crossTodestory)
        {
            if (congratsCross)
            {
                AppController.ButtonsOff(handHint, true);
            }
            behind.SetActive(true);
            transform.parent.gameObject.SetActive(false);
        }
        else
        {
            AppController.dialogStore = false;
            Destroy(AppController.instantiatedInStore);
        }
	}
}
