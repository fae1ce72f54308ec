/*
 * Counts a 120-second limit down each game frame, shows it on timeLabel, ends the level as lost at
 * zero and as won through Win.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameController : SC_Game {
    float time;

    public Text timeLabel;

    public static GameController inst;


    void Awake() {
        inst = this;
        base.Awake();
    }

	// Use this for initialization
	void Start () {
	    time = 120f;
	}
	
    protected override void GameUpdate()
    {
        time -= Time.deltaTime;
        // Seconds below ten get a leading zero, so 65.4 shows as 1:05.
        timeLabel.text = (int)(time / 60) + ":" + ((int)(time % 60) < 10 ? "0" : "") + (int)(time % 60);

        if (time <= 0){
            LevelComplete(false);
            }
    }
    protected override void GameFixedUpdate() { }

    public void Win() {
        LevelComplete(true);
    }
}
