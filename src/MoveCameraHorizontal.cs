/*
 * Horizontal camera swipe that stops while AppController.somethingDetected or dialogStore is set.
 * While a touch lasts, the camera pans within xAxixMin and xAxixMax. After release, it finds the
 * entries of allValues on either side of its x. Each frame it activates the star for the nearer
 * entry and eases toward it.
 */
using UnityEngine;

public class MoveCameraHorizontal : MonoBehaviour {
	private Vector3 mouseOrigin;
	private bool isPanning;
	public float[] allValues;
	int minIndex;
	int maxIndex;
    public float lerpSpeed;
    public GameObject[] stars;

	public float panSpeed = 4f;
    //Furthest camera can go on negative horizontal axis
    public float xAxixMin= -5f;
    //Furthest camera can go on positive horizontal axis
    public float xAxixMax= 5f;
	void Update()
	{
		if (!AppController.somethingDetected && !AppController.dialogStore)
        {
            if (Utility.isTouchedDown())
            {
                // mouseOrigin is fixed at touch-down, so each frame's move is measured from that
                // origin, not from the previous frame.
                mouseOrigin = Utility.getPositionVector3(0);
                isPanning = true;
            }
            if (!Utility.isTouched())
            {  
                isPanning = false;
            }
            // MOVE CAMERA IF TOUCHED
            if (isPanning)
            {
                Vector3 pos = Camera.main.ScreenToViewportPoint(Utility.getPositionVector3(1) - mouseOrigin);
                // Panning applies only while x is already inside the limits, and the move is cut
                // so the camera lands exactly on a limit, e.g. x 4.8 with move 0.5 and max 5 gives
                // move 0.2.
                if (transform.position.x >= xAxixMin)
                {
                    if (transform.position.x <= xAxixMax)
                    {
                        Vector3 move = -new Vector3(pos.x, 0, 0);
                        if ((transform.position.x + move.x) > xAxixMax)
                        { move.x = xAxixMax - transform.position.x; }
                        if ((transform.position.x + move.x) < xAxixMin)
                        { move.x = xAxixMin - transform.position.x; }
                        transform.Translate(move, Space.Self);
                    }
                }
            }
            else//NOT TOUCHED CAMERA MOVES TO ONE SIDE
            {
                // With allValues ascending, minIndex ends at the last value below x and maxIndex
                // at the first above it, e.g. values 0, 10, 20 and x 12 give 1 and 2. If no value
                // qualifies, an index keeps its previous value.
                for (int i = 0; i < allValues.Length; i++)
                {
                    if (transform.position.x > allValues[i])
                    {
                        minIndex = i;
                    }
                }
                for (int i = 0; i < allValues.Length; i++)
                {
                    if (transform.position.x < allValues[i])
                    {
                        maxIndex = i;
                        break;
                    }
                }
            }
            // This runs even while panning, using the indices from the last release. The nearer
            // neighbour wins and a tie goes to minIndex, e.g. x 12 is 2 from 10 and 8 from 20, so
            // star 1 shows and destination becomes 10. stars needs at least as many entries as
            // allValues.
            if ((transform.position.x - allValues[minIndex]) > (allValues[maxIndex] - transform.position.x))
            {

                AppController.ButtonsOff(stars, false);
                stars[maxIndex].SetActive(true);
                destination = allValues[maxIndex];

            }
            else
            {
                AppController.ButtonsOff(stars, false);
                stars[minIndex].SetActive(true);
                destination = allValues[minIndex];
            }
            transform.position = new Vector3(Mathf.Lerp(transform.position.x, destination, Time.deltaTime * lerpSpeed), transform.position.y, transform.position.z);
        }
	}

    /// <summary>
    /// Both branches above set destination before the Lerp reads it.
    /// </summary>
    float destination = 100;
}
