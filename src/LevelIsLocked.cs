/*
 * Draws a fixed multi-line locked-level message with GUI.Label, with its position from ScorePos
 * and its font size both scaled through AppController.getMWidth and getMHeight.
 */
using UnityEngine;

public class LevelIsLocked : MonoBehaviour {

    public GUIStyle bubbleStyle;
    public int fontSize;

    public Vector2 ScorePos;

    string _bubbleTxt;
    Vector3 rectPosition;
	// Use this for initialization
	void Awake () {
	
	}
	
	void Start () {
	
	}
    void Update () {
        _bubbleTxt = "Sorry !!!\nYou cannot buy \nthis item because \nrequired level for \nthis item is locked";

	}
    void OnGUI()
    {
        rectPosition = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        
        bubbleStyle.fontSize = Mathf.FloorToInt(AppController.getMWidth(fontSize));
        GUI.Label(new Rect(AppController.getMWidth(ScorePos.x), AppController.getMHeight(ScorePos.y), 0, 0), _bubbleTxt, bubbleStyle);
    }
}
