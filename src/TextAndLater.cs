/*
 * Menu button that shows clickedSprite for 0.1 s. At 0.11 s it quits the application when quit is
 * set, or else calls AppController.ButtonsOff with false for parent and true for all.
 */
using UnityEngine;

public class TextAndLater : MonoBehaviour {
	public Sprite clickedSprite;
	public Sprite originalSprite;
	public  GameObject[] all;
	public GameObject[] parent;
	public bool quit;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Utility.isClicked_2D(collider2D))
		{
			GetComponent<SpriteRenderer>().sprite = clickedSprite;
			Invoke("Clicked" , 0.11f);
			Invoke ("ChangeAgain" , 0.1f);
		}
	}
	void ChangeAgain()
	{
		GetComponent<SpriteRenderer>().sprite = originalSprite;
	}
	void Clicked()
	{
		if(quit)
		{
			Application.Quit();	
		}
		else
		{
			AppController.ButtonsOff(parent , false);
			AppController.ButtonsOff(all , true);		
		}
	}
}
