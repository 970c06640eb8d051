/*
 * Progress bar that reveals its sprite from left to right in proportion to money saved toward the
 * first locked level. Awake swaps the sprite for a fully transparent copy of its texture. It then
 * computes jump, the number of columns matching totalMoney divided by the price of the first
 * locked level among 0 to 3. Start copies that many leftmost columns back from the original
 * texture.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class leftrightpixel : MonoBehaviour {

    Sprite originalSprite;
    Texture2D originalSpriteTexture;
    Texture2D originalTextureDummy;
    Texture2D maskedTexture;
    Color[] colorPixel;

    public int constIncrement;

    int jump;
    int i;

    float levelPrice;
    float calculatedMoney;
    float percent;

    public int PixelCount;
    
	// Use this for initialization
	void Awake () {
        CreateDummySprite();
		// Only the first locked level among 0 to 3 counts; if none is locked, jump stays 0 and
		// nothing is revealed.
		for(int v = 0 ; v<4 ; v++)
        {
            if (Economy.ifLevelLocked(v))
            {
                levelPrice = Economy.thisLevelPrice(v);
                calculatedMoney = levelPrice - AppController.totalMoney;
                // e.g. a 200-pixel-wide texture with totalMoney 50 and price 200 gives jump =
                // floor(200 * 0.25) = 50 columns.
                jump = Mathf.FloorToInt(maskedTexture.width * (AppController.totalMoney / levelPrice));
                break;
            }
        }
	}
    public void CreateDummySprite()
    {
        originalSprite = GetComponent<SpriteRenderer>().sprite;
        originalSpriteTexture = originalSprite.texture;
        int w = originalSpriteTexture.width;
        int h = originalSpriteTexture.height;
        originalTextureDummy = new Texture2D(w, h, TextureFormat.RGBA32, false);
        // Colours are copied and only alpha is zeroed, so restoring a column later only needs the
        // original pixels. GetPixels needs a readable texture.
        Color[] textureDummy = originalSprite.texture.GetPixels(0, 0, w, h);
        for (int j = 0; j < textureDummy.Length; j++)
        {
            textureDummy[j].a = 0;
        }
        originalTextureDummy.SetPixels(textureDummy);
        originalTextureDummy.Apply();

        // The new sprite keeps the original rect, a centred pivot and 100 pixels per unit.
        // maskedTexture is the same texture object as originalTextureDummy, so writes to it show
        // on screen.
        GetComponent<SpriteRenderer>().sprite = Sprite.Create(originalTextureDummy, originalSprite.rect, new Vector2(0.5f, 0.5f), 100);
        maskedTexture = GetComponent<SpriteRenderer>().sprite.texture;     
    }
	// Use this for initialization
	void Start () {
        PixelbyPixel();
	}

    public void StartFiling()
    {
    }
	
	// Update is called once per frame
	void Update () {
	}

    IEnumerator Pixel()
    {
        while (i <= (maskedTexture.width - 1)){
        for(int j = i ; j < (i+jump); j++)
        {       
         colorPixel= originalSpriteTexture.GetPixels(j,0,1,maskedTexture.height);
         maskedTexture.SetPixels(j,0,1,maskedTexture.height,colorPixel);
        }
        maskedTexture.Apply();
        yield return new WaitForSeconds(0.02f);
        i = i + jump;         
        if(i > (maskedTexture.width - jump))
        {
            break;
        }
        }
    }
    public void PixelbyPixel()
    {
        // Copies columns i to i + jump - 1 from the original texture one full-height column at a
        // time, then advances i. Called once from Start with i at 0, it reveals the leftmost jump
        // columns.
        for (int j = i; j < (jump+i); j++)
        {
            colorPixel = originalSpriteTexture.GetPixels(j, 0, 1, maskedTexture.height);
            maskedTexture.SetPixels(j, 0, 1, maskedTexture.height, colorPixel);
        }
        // Apply uploads the SetPixels changes; without it the sprite stays transparent.
        maskedTexture.Apply();
        i = i + jump;
    }
}
