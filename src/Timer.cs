/*
 * Counts play time while the game is not over and unlocks achievements 5 to 9 at 20, 40, 60, 100
 * and 200 whole seconds. Because every passed threshold is checked each frame, the same ids are
 * sent to Economy.AchievementUnlocked repeatedly.
 */
using UnityEngine;

public class Timer : MonoBehaviour {

    public float timer;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (!AppController.gameOver)
        {
            timer = timer + Time.deltaTime;
        }
        int t= (int)timer;
        if(t >= 20)
        {
            Economy.AchievementUnlocked(5);
        }
        if (t >= 40)
        {
            Economy.AchievementUnlocked(6);
        }
        if (t >= 60)
        {
            Economy.AchievementUnlocked(7);
        }
        if (t >= 100)
        {
            Economy.AchievementUnlocked(8);
        }
        if (t >= 200)
        {
            Economy.AchievementUnlocked(9);
        }
	}
}
