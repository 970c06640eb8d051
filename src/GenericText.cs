/*
 * Price label for one store item. Awake loads the price from Economy for levelNumber and myNumber,
 * shows child 1 or child 2 depending on whether the item is locked, and registers this object as
 * the open store dialog. OnGUI draws the price at ScorePos, scaled through AppController, unless
 * child 3 or child 4 is active.
 */
using UnityEngine;

public class GenericText : MonoBehaviour {

    public GUIStyle bubbleStyle;
    public float myPrice;
    public int fontSize;

    public Vector2 ScorePos;

    string _bubbleTxt;
    Vector3 rectPosition;

    public int levelNumber;
    public int myNumber;

    void Awake()
    {
        myPrice = Economy.price(levelNumber, myNumber);
        if (Economy.ifLocked(levelNumber, myNumber))
        {
            transform.GetChild(1).gameObject.SetActive(true);
            transform.GetChild(2).gameObject.SetActive(false);
        }
        else
        {
            transform.GetChild(1).gameObject.SetActive(false);
            transform.GetChild(2).gameObject.SetActive(true);
        }

        // While dialogStore is true MoveCameraHorizontal does nothing; Cross and CrossNew clear
        // it, and Cross destroys the object recorded here.
        AppController.dialogStore = true;
        AppController.instantiatedInStore = gameObject;
    }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        _bubbleTxt = "" + myPrice;
	}
    void OnGUI()
    {
        rectPosition = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        
        bubbleStyle.fontSize = Mathf.FloorToInt(AppController.getMWidth(fontSize));

        if (!transform.GetChild(3).gameObject.activeInHierarchy && !transform.GetChild(4).gameObject.activeInHierarchy)
        {
            GUI.Label(new Rect(AppController.getMWidth(ScorePos.x), AppController.getMHeight(ScorePos.y), 0, 0), _bubbleTxt, bubbleStyle);
        }
    }
}
