/*
 * On/off toggle for a store item: the knob slides vertically between local y -0.3 (off) and 0.3
 * (on), and the parent's child 1 is a bar shown while off. OnEnable places the knob from
 * Economy.IsItOn for the item named by the grandparent's GenericText. A touch on the knob drags
 * it, and after release it eases to the nearer end while writing the state back through
 * Economy.OnIt or OffIt.
 */
using UnityEngine;

public class Drag : MonoBehaviour {
    private GameObject blackishBar;

    private Vector3 downRange = new Vector3(0, -0.3f, 0);
    private Vector3 upRange = new Vector3(0, 0.3f, 0);

    private float factor = 5;
    private bool detected;
    private Vector2 offset;

    void Awake()
    {

    }
	// Use this for initialization
	void Start () {
        // OnEnable addresses this same child directly, because on first activation OnEnable runs
        // before Start, when blackishBar is still unassigned.
        blackishBar = transform.parent.transform.GetChild(1).gameObject;
	}

    void OnEnable()
    {
        if(Economy.IsItOn(transform.parent.transform.parent.GetComponent<GenericText>().levelNumber, transform.parent.transform.parent.GetComponent<GenericText>().myNumber))
        {
            transform.parent.transform.GetChild(1).gameObject.SetActive(false);
            transform.localPosition = upRange;
        }
        else
        {
            transform.parent.transform.GetChild(1).gameObject.SetActive(true);
            transform.localPosition = downRange;
        }
    }
    public LayerMask layer;
	// Update is called once per frame
	void Update () {

        if (Utility.isTouched())
        {
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Began)
            {
                // Only a touch that begins on this collider, tested with the layer mask, starts a
                // drag. AppController.somethingDetected then stops MoveCameraHorizontal from
                // panning.
                if (collider2D == Physics2D.OverlapPoint(Utility.getPositionVector2(), layer))
                {
                    AppController.somethingDetected = true;
                    // Keeping the knob-to-finger offset stops the knob jumping to the finger, e.g.
                    // knob at y 0.3 touched at y 0.1 gives offset y 0.2.
                    offset = new Vector2(transform.localPosition.x - Utility.getPositionVector2().x, transform.localPosition.y - Utility.getPositionVector2().y);
                    detected = true;
					// The loop acts only on its last pass, so it hides the last child of the
					// great-grandparent, e.g. with 3 children, v = 2 deactivates child 2.
					for(int v = 0 ; v < transform.parent.transform.parent.transform.parent.transform.childCount ; v++ )
					{
					if((transform.parent.transform.parent.transform.parent.transform.childCount - 1 ) == v )
					{
					transform.parent.transform.parent.transform.parent.transform.GetChild(v).gameObject.SetActive(false);
					}
					}
                }
            }
            if (detected)
            {
                // Only y follows the finger, clamped to -0.3..0.3.
                transform.localPosition = new Vector3(transform.localPosition.x, Mathf.Clamp(Utility.getPositionVector2().y + offset.y, downRange.y, upRange.y), transform.localPosition.z);
            }
        }
        else
        {
            detected = false;
            AppController.somethingDetected = false;
            // With no touch, the sign of y decides the state: below 0 eases toward off and 0 or
            // above toward on, and the Economy call repeats every frame. Lerp by deltaTime * 5
            // closes a fixed fraction of the gap each frame, about 8 percent at 60 fps.
            if (transform.localPosition.y < 0)
            {
                transform.localPosition = Vector3.Lerp(transform.localPosition, downRange, Time.deltaTime * factor);
                blackishBar.SetActive(true);
                Economy.OffIt(transform.parent.transform.parent.GetComponent<GenericText>().levelNumber, transform.parent.transform.parent.GetComponent<GenericText>().myNumber);
            }
            else
            {
                Economy.OnIt(transform.parent.transform.parent.GetComponent<GenericText>().levelNumber, transform.parent.transform.parent.GetComponent<GenericText>().myNumber);
                blackishBar.SetActive(false);
                transform.localPosition = Vector3.Lerp(transform.localPosition, upRange, Time.deltaTime * factor);
            }
        }
	}
}
