/*
 * Close button that plays its audio when sound is on and shows the pressed sprite for 0.1 s. At
 * 0.11 s it hides its parent and clears AppController.dialogStore, which MoveCameraHorizontal
 * checks before it pans or snaps.
 */
using UnityEngine;

public class CrossNew : MonoBehaviour {

    public Sprite original;
    public Sprite pressed;

    SpriteRenderer spr;

    // Use this for initialization
    void Start()
    {
        spr = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {

        if (Utility.isClicked_2D(collider2D))
        {
            if (AppController.IsSound)
            {
                audio.Play();
            }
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
        transform.parent.gameObject.SetActive(false);
        AppController.dialogStore = false;
    }
}
