/*
 * Scene-change button. A tap shows the pressed sprite, restores it after 0.1 s, and loads scene
 * index switchedLevelNumber at 0.11 s.
 */
using UnityEngine;

public class LevelSwitch : MonoBehaviour {

	public Sprite clickedSprite;
	public Sprite originalSprite;
	public int switchedLevelNumber;
	// Use this for initialization
	void Start () {

		 
	}
	
	// Update is called once per frame
	void Update () {
		if(Utility.isClicked_2D(this.collider2D)) {

			this.GetComponent< SpriteRenderer >().sprite = clickedSprite;
			this.Invoke("Clicked" , 0.11f);
			this.Invoke("ChangeAgain" , 0.1f);
		}
	}

	void ChangeAgain() {
		this.GetComponent<SpriteRenderer>().sprite = originalSprite;
	}

	void Clicked() {
		
		Application.LoadLevel(switchedLevelNumber);

	}
}
