/*
 * Counts a timer down each frame while the game isn't stopped, and when it reaches the threshold
 * in MyID.TimeToFall, tries to move this object one step by the offset Coordinates[5] into a cell
 * with no object named "Terrain" plus that index. A successful step starts a downward slide in
 * Run, renames the object to claim the new cell, advances Place[0] and restarts the timer at 100.
 * MyID, Run and Actions on the same object, plus the Game_DB and Terrain objects looked up by
 * name, hold the shared state.
 */
using UnityEngine;

public class Falls : MonoBehaviour {
    private MyID myId;
    private Run run;
    public float TimeToFall = 95.5f;
    public bool Go;
    private Actions actions;
    public float MyTime;
    private int Way;

	void Awake () {
        actions = gameObject.GetComponent<Actions>();
	    myId = gameObject.GetComponent<MyID>();
		run = gameObject.GetComponent<Run>();
	}
	void Start () {
		 
	}
	void Update () {

        if (!GameObject.Find("Game_DB").GetComponent<Game_DB>().StopGame)
        {
            MyTime -= Time.deltaTime;
        }

       
        if (!myId.TimeMark)
        {
            // Looks two steps ahead; if that cell's Mark[0] is 2, the threshold drops to 99.8, and
            // TimeMark keeps this check to one run.
            if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[5] + myId.Coordinates[5])) != null)
            {
                if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[5] + myId.Coordinates[5])).GetComponent<MyID>().Mark[0] == 2)
                {
                    if (myId.Mark[0] != 1)
                    {
                        myId.TimeToFall = 99.8f;
                        myId.TimeMark = true;
                    }
                }
            }    
        }

        // With MyTime reset to 100 and TimeToFall 99.8, a fall begins after 0.2 seconds of
        // unpaused time.
        if (MyTime <= myId.TimeToFall) {
            Go = true;
        }
        if (Go) {
            if (MyTime < 99.9f)
            {
                myId.Stop = false;
            }
            
            if (myId.Stop != true)
            {
                if (!myId.Presence[5])
                {
                    myId.GivID();
                    actions.Radar(0);

                    Way = myId.Place[0] + myId.Coordinates[5];

                    // Moves only when the next cell is free and the current cell's Run.Test is at
                    // least 100.
                    if (GameObject.Find("Terrain" + Way) == null &&
                        GameObject.Find("Terrain" + myId.Place[0]) != null &&
                        GameObject.Find("Terrain" + myId.Place[0]).GetComponent<Run>().Test >= 100)
                    {


                        if (gameObject.GetComponent<Animator>())
                        {
                            gameObject.GetComponent<Animator>().enabled = false;
                        }

                        run.Go = true;
                        run.SpeedX = 0;
                        run.SpeedY = -actions.Speed;
                        run.XTrueOrYFalse = false;

                        // Renamed before Place[0] advances, so the name uses the new index held in
                        // Way.
                        gameObject.name = "Terrain" + Way;

                        myId.Place[0] += myId.Coordinates[5];

                        if (myId.Mark[0] == 1 || myId.Mark[0] == 4 ||
							myId.Mark[0] == 7 || myId.Mark[0] == 10 || myId.Mark[0]==11)
                        {
                            // Place[0] minus the offset is the cell just left, so a Drago there
                            // makes this object "Target".
                            if (GameObject.FindGameObjectWithTag("Drago") != null && GameObject.FindGameObjectWithTag("Drago").GetComponent<MyID>().Place[0] == myId.Place[0] - myId.Coordinates[5])
                            {

                                gameObject.name = "Target";

                            }
                        }

                        Go = false;
                        MyTime = 100.0f;

                        // Without Antiradar the object falls a single step; otherwise the
                        // component stays enabled for the next one.
                        if (!myId.Antiradar){
                            Debug.Log("Antiradar");
                            gameObject.GetComponent<Falls>().enabled = false;
                        }
                    }
                }
                else
                {
                    // When Presence[5] is set, the object stops for good and the timer and
                    // threshold are reset.
                    Go = false;
                    MyTime = 100.0f;
                    myId.TimeToFall = 100;
                    gameObject.GetComponent<Falls>().enabled = false;
                }
            }
        }
	}
}
