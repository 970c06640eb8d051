/*
 * Player hand that reaches from its rest position toward finalPosition on touch, catches objects
 * it hits, then returns. Update drives both legs with a per-frame lerp fraction. GoingFarward,
 * invoked 0.2 s after a reach ends, re-arms the next reach. OnTriggerEnter2D records what was
 * caught in grabbed, and MoneyGrabbed turns that into score and animator triggers, with the 2x and
 * 3x multiplier objects raising the points. Diamond-tagged objects are tapped several times
 * instead of caught.
 */
using UnityEngine;

public class ScreenTap : MonoBehaviour {
	
	public GameObject twoX;
    public GameObject threeX;

    private Animator anim;

    public Vector3 finalPosition;
    /// <summary>
    /// Overwritten with the hand's position at each reach, so the inspector value does not set the
    /// start of a reach.
    /// </summary>
    public Vector3 initialPosition;
    public float speed;
    private bool caught;
    private bool touched = false;
    /// <summary>
    /// Rest position captured in Start; each return leg aims here.
    /// </summary>
    private Vector3 veryInitialPos;
    private Vector3 initialChanger;
    /// <summary>
    /// Point where the outward leg stopped, at its end or at a catch; the return leg starts from
    /// it.
    /// </summary>
    private Vector3 finalChanger;
    private float timer, distance;
    private bool stable = true;
    private bool firstTime = true;

	[HideInInspector]
	public string grabbed;

	bool handMoved, goingForward;

    public GameObject diamondToInstantiate;
    public Vector3 diamondPosition;

    int diamondTapCount;

    public GameObject star;

    public Sprite handOpen;

    public GameObject moneyGenerator;

    public GameObject lineTuttorial;

    public bool singleHand;
	
	// Use this for initialization
	void Start () {
        veryInitialPos = transform.position;
        anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {

        // The shared timer advances before the game-over check, so it keeps counting after game
        // over.
        AppController.timer += Time.deltaTime;

        // After game over, the hand shows the open sprite and the parent's "Game Over" trigger is
        // set every frame; nothing below runs.
        if (AppController.gameOver)
        {
            GetComponent<SpriteRenderer>().sprite = handOpen;
            transform.parent.GetComponent<Animator>().SetTrigger("Game Over");
            return;
        }
		 // A reach starts only when none is running and goingForward has been cleared. A held
		 // touch therefore starts a new reach each time the 0.2 s delay passes, from wherever the
		 // hand is.
		 if (Utility.isTouched() && !touched && !goingForward)
         {
			handMoved = true;
            touched = true;
			goingForward = true;
			CancelInvoke("GoingFarward");
			timer = 0;
            initialPosition = transform.position;
            distance = Vector3.Distance(initialPosition, finalPosition);
         }

        if (touched)
        {
            // Only the first reach hides the tutorial line and enables the money generator.
            if (firstTime)
            {
                firstTime = false;
                lineTuttorial.SetActive(false);
                moneyGenerator.SetActive(true);
            }

            // timer is a 0..1 lerp fraction that grows by speed / distance per frame, so the hand
            // moves about speed units per frame whatever the distance, e.g. speed 0.5 over
            // distance 5 adds 0.1 and arrives in about 10 frames.
            if (timer < 1)
            {
                if (!caught)
                {
                    transform.position = Vector3.Lerp(initialPosition, finalPosition, timer);
                    finalChanger = transform.position;
                    timer += speed / distance;
                }
                else
                {
                    // A catch ends the outward leg early; the hand then stays at the catch point.
                    Invoke("GoingFarward", 0.2f);
                    finalChanger = transform.position;
                    touched = false;
                    timer = 0;
                }
            }
            else
            {
                Invoke("GoingFarward", 0.2f);
                touched = false;
                timer = 0;
            }
        }
        else
        {
            // GoingFarward is scheduled again every frame without a reach; its own CancelInvoke
            // clears the stacked calls when the first one fires.
            Invoke("GoingFarward", 0.2f);
            if (transform.position != veryInitialPos)
            {
                if (timer < 1)
                {
                    // While caught, the hand holds still until CollectedComplete clears caught.
                    // distance is recomputed from the fixed finalChanger, so the step stays
                    // constant.
                    if (!caught)
                    {
                        transform.position = Vector3.Lerp(finalChanger, veryInitialPos, timer);
                        distance = Vector3.Distance(veryInitialPos, finalChanger);
                        timer += speed / distance;
                    }
                }
                else
                {
                    // When timer reaches 1 the hand snaps exactly to rest.
                    handMoved = false;
                    transform.position = veryInitialPos;
                    timer = 0;
                }
            }
        }
	}

	void GoingFarward()
    {
		CancelInvoke ("GoingFarward");
		goingForward = false;
	}

	void MoneyGrabbed()
    {
        if (!AppController.gameOver)
        {
            anim.SetBool("Grabbed", false);

            // Multiplier bonuses add up: Green and Red give 5 with no multiplier active, 10 with
            // twoX, 15 with threeX and 25 with both. Gold gives 4, 8, 12 or 20, and Silver 2, 4, 6
            // or 10.
            if (grabbed == "Green")
            {
                anim.SetTrigger("Green");
                if (twoX.activeInHierarchy)
                {
                    AppController.score = AppController.score + 10;
                }
                if (threeX.activeInHierarchy)
                {
                    AppController.score = AppController.score + 15;
                }
                if (!twoX.activeInHierarchy && !threeX.activeInHierarchy)
                {
                    AppController.score = AppController.score + 5;
                }
            }
            else if (grabbed == "Red")
            {
                if (twoX.activeInHierarchy)
                {
                    AppController.score = AppController.score + 10;
                }
                if (threeX.activeInHierarchy)
                {
                    AppController.score = AppController.score + 15;
                }
                if (!twoX.activeInHierarchy && !threeX.activeInHierarchy)
                {
                    AppController.score = AppController.score + 5;
                }
                anim.SetTrigger("Red");
            }
            else if (grabbed == "Gold")
            {
                if (twoX.activeInHierarchy)
                {
                    AppController.score = AppController.score + 8;
                }
                if (threeX.activeInHierarchy)
                {
                    AppController.score = AppController.score + 12;
                }
                if (!twoX.activeInHierarchy && !threeX.activeInHierarchy)
                {
                    AppController.score = AppController.score + 4;
                }
                anim.SetTrigger("Gold");
            }
            else if (grabbed == "Silver")
            {
                if (twoX.activeInHierarchy)
                {
                    AppController.score = AppController.score + 4;
                }
                if (threeX.activeInHierarchy)
                {
                    AppController.score = AppController.score + 6;
                }
                if (!twoX.activeInHierarchy && !threeX.activeInHierarchy)
                {
                    AppController.score = AppController.score + 2;
                }
                anim.SetTrigger("Silver");
            }
            else if (grabbed == "Diamond")
            {
                // Integer Random.Range excludes the upper bound, so 0, 1 or 2 give no multiplier,
                // twoX or threeX with equal odds.
                int i = Random.Range(0, 3);

                if (i == 1)
                {
                    twoX.SetActive(true);
                }
                if (i == 2)
                {
                    threeX.SetActive(true);
                }

                Logs.LogSetDone("BestCatcher");

                AppController.score = AppController.score + 50;
                anim.SetTrigger("Diamond");
                Instantiate(star, transform.position, transform.rotation);

                AppController.diamondHere = false;
            }
            else
            {
                anim.SetTrigger("Open");
            }
        }

	}

    /// <summary>
    /// Releases the catch so the return leg can resume, and clears watchPositionChange, which
    /// AnimaStart sets only for a singleHand hand.
    /// </summary>
    void CollectedComplete()
    {
        AppController.watchPositionChange = false;
        if (!AppController.gameOver)
        {
            anim.SetBool("Grabbed", false);
            caught = false;
        }
    }

    void AnimaStart()
    {
        if (singleHand)
        {
            AppController.watchPositionChange = true;
        }
    }

    void OnTriggerEnter2D(Collider2D collided)
    {
        if (AppController.gameOver)
            return;

        anim.SetBool("Grabbed", false);
        // The return leg will start from this contact point.
        finalChanger = transform.position;
        // Anything not tagged Diamond is caught and destroyed. A tag other than the five checked
        // still sets caught, with grabbed keeping its previous value.
        if (collided.gameObject.tag != "Diamond")
        {
            caught = true;
            anim.SetBool("Grabbed", true);
            if (collided.tag == "Green")
            {
                transform.GetChild(0).GetComponent<HandChild>().PlayAudio();
                grabbed = "Green";
            }
            else if (collided.tag == "Red")
            {
                transform.GetChild(0).GetComponent<HandChild>().PlayAudio();
                grabbed = "Red";
            }
            else if (collided.tag == "Gold")
            {
                transform.GetChild(0).GetComponent<HandChild>().PlayAudio();
                grabbed = "Gold";
            }
            else if (collided.tag == "Silver")
            {
                transform.GetChild(0).GetComponent<HandChild>().PlayAudio();
                grabbed = "Silver";
            }
            else if (collided.tag == "Diamond To Catch")
            {
                if (AppController.IsSound)
                {
                    audio.Play();
                }
                grabbed = "Diamond";
            }
            if (collided.tag == "Diamond To Catch")
            {
                if (AppController.IsSound)
                {
                    audio.Play();
                }
                grabbed = "Diamond";
            }

            Destroy(collided.gameObject);
        }
        else
        {
            grabbed = "Nothing";

            // The count lives on this hand, not on the diamond. Touches 1 to 4 fire animator
            // triggers named "1" to "4". The fifth spawns diamondToInstantiate at diamondPosition,
            // destroys the touched object and resets the count.
            diamondTapCount++;
            AppController.diamondAnim = collided.gameObject;

            if (diamondTapCount <= 4)
            {
                AppController.diamondAnim.GetComponent<Animator>().SetTrigger("" + diamondTapCount);
            }
            else
            {
                InstantiateDiamond();
                Destroy(AppController.diamondAnim);
                diamondTapCount = 0;
            }
        }
    }

    void InstantiateDiamond()
    {
        // No diamond is spawned after game over.
        if (!AppController.gameOver)
        {
            Instantiate(diamondToInstantiate, diamondPosition, transform.rotation);
        }
    }
}
