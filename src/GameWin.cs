/*
 * Runs the end-of-game win sequence as a timed state machine driven from Update. Once Go is set,
 * MyTime counts down from 100, and crossing 100, 99 and 97 triggers three stages in order: marking
 * the game over, starting the EndOrb animation, and showing the localized win text with the score.
 * The three bool flags keep each stage from firing more than once. After the text stage, any key
 * resets the saved progress in Game_DB and PlayerPrefs, restores the HUD labels, switches music
 * back to the intro clip and swaps the HUD for the main menu. Every scene object is reached
 * through GameObject.Find by name, so each named object must exist when its stage runs.
 */
using UnityEngine;

public class GameWin : MonoBehaviour
{
    /// <summary>
    /// Set once the win text for the current language has been handled, so the text block runs only
    /// once per sequence.
    /// </summary>
    public bool MyText;
    /// <summary>
    /// Set once the orb stage is handled, either by starting EndOrb or by skipping it when
    /// Game_DB.PartOrb is 1.
    /// </summary>
    public bool LOrb;
    /// <summary>
    /// Set on the first counted frame; it guards the PartOrb check so that check runs only once per
    /// sequence.
    /// </summary>
    public bool GameOver;
    /// <summary>
    /// Countdown in seconds of play time. Only the thresholds below 100 matter, so the stages fire
    /// at about 0, 1 and 3 seconds after Go is set.
    /// </summary>
    public float MyTime = 100f;
    /// <summary>
    /// Level, Life, Score and PAK hold the HUD label strings restored on reset. This class only
    /// reads them, and this Life is label text, not the Game_DB life count.
    /// </summary>
    public string Level;
    public string Life;
    public string Score;
    public string PAK;
    /// <summary>
    /// Starts the sequence. This class only ever clears it on reset, so the countdown and every
    /// stage stay idle until it is set true again.
    /// </summary>
    public bool Go;
    void Start ()
    {
        
    }
	
	// Update is called once per frame
	void Update ()
    {
	    if(Go)
        {
	        // Counting happens only while Go is true, so MyTime keeps its value between runs.
	        MyTime -= Time.deltaTime;

            // The <= 100 test holds on the first frame even with a zero deltaTime, so this stage
            // runs on the very first frame after Go is set.
            if(MyTime <= 100f && GameOver == false)
            {
                GameOver = true;
                // When PartOrb is 1, the orb stage is marked done and MyTime jumps to 97. The text
                // block and the key check below therefore both run in this same frame.
                if(GameObject.Find("Game_DB").GetComponent<Game_DB>().PartOrb == 1)
                {
                    LOrb = true;
                    MyTime = 97f;
                }
            }
            // Example: with PartOrb 0 and MyTime starting at 100, this runs after about one
            // second. EndOrb is both enabled and given Go, so it starts its own work.
            if(MyTime <= 99f && LOrb == false)
            {
                 LOrb = true;
                  GameObject.Find("Orb").GetComponent<EndOrb>().enabled = true;
                  GameObject.Find("Orb").GetComponent<EndOrb>().Go = true;
            }
            // Language chooses one of two prebuilt text sets: 1 shows the Rus objects, 0 the Eng
            // objects. Any other value shows nothing, yet MyText is still set below.
            if(MyTime <= 97f && MyText == false)
            {
                if(GameObject.Find("Game_DB").GetComponent<Game_DB>().Language == 1)
                {
                    GameObject.Find("GameWinRusText").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("GameWinRusText_S").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("GameWinRusScore").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("GameWinRusScore_S").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("GameWinRusS").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("GameWinRusSS").GetComponent<MeshRenderer>().enabled = true;
                    // The score text and its _S copy receive the same value, Game_DB.Scores
                    // applied to HiScore, which is reset to 0 only after a key press.
                    GameObject.Find("GameWinRusScore_S").GetComponent<TextMesh>().text = "" + GameObject.Find("Game_DB").GetComponent<Game_DB>().Scores(GameObject.Find("Game_DB").GetComponent<Game_DB>().HiScore);
                    GameObject.Find("GameWinRusScore").GetComponent<TextMesh>().text = "" + GameObject.Find("Game_DB").GetComponent<Game_DB>().Scores(GameObject.Find("Game_DB").GetComponent<Game_DB>().HiScore);
                    GameObject.Find("Press any keyWinRus").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("Press any key_SWinRus").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("Press any keyWinRus").GetComponent<Press_any_key>().enabled = true;
                    GameObject.Find("Press any key_SWinRus").GetComponent<Press_any_key>().enabled = true;
                }
                else if(GameObject.Find("Game_DB").GetComponent<Game_DB>().Language == 0)
                {
                    GameObject.Find("GameWinEngText").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("GameWinEngText_S").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("GameWinEngScore").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("GameWinEngScore_S").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("GameWinEngS").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("GameWinEngSS").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("GameWinEngScore_S").GetComponent<TextMesh>().text = "" + GameObject.Find("Game_DB").GetComponent<Game_DB>().Scores(GameObject.Find("Game_DB").GetComponent<Game_DB>().HiScore);
                    GameObject.Find("GameWinEngScore").GetComponent<TextMesh>().text = "" + GameObject.Find("Game_DB").GetComponent<Game_DB>().Scores(GameObject.Find("Game_DB").GetComponent<Game_DB>().HiScore);
                    GameObject.Find("Press any keyWinEng").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("Press any key_SWinEng").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("Press any keyWinEng").GetComponent<Press_any_key>().enabled = true;
                    GameObject.Find("Press any key_SWinEng").GetComponent<Press_any_key>().enabled = true;
                }
                MyText = true;
            }
			// This check waits only for MyTime to reach 97, not for MyText, so a key already held
			// at that moment resets at once. Clearing all three flags and MyTime lets the whole
			// sequence run again the next time Go is set.
			if(MyTime <= 97f && Input.anyKey)
			{
                    MyText = false;
                    LOrb = false;
                    GameOver = false;
                    MyTime = 100f;
                    // Progress returns to a new-game state: PartOrb 1, 5 lives and score 0. The
                    // same three values are then written to the LifeD, HiScoreD and PartOrbD
                    // PlayerPrefs keys.
                    GameObject.Find("Game_DB").GetComponent<Game_DB>().PartOrb = 1;
                    GameObject.Find("Game_DB").GetComponent<Game_DB>().Life = 5;
                    GameObject.Find("Game_DB").GetComponent<Game_DB>().HiScore = 0;

                    PlayerPrefs.SetInt("LifeD", GameObject.Find("Game_DB").GetComponent<Game_DB>().Life);
                    PlayerPrefs.SetInt("HiScoreD", GameObject.Find("Game_DB").GetComponent<Game_DB>().HiScore);
                    PlayerPrefs.SetInt("PartOrbD", GameObject.Find("Game_DB").GetComponent<Game_DB>().PartOrb);

                    // Each HUD label and its _S twin receive the same restored string.
                    GameObject.Find("NameL").GetComponent<TextMesh>().text = Level;
                    GameObject.Find("NameLS").GetComponent<TextMesh>().text = Level;
                    GameObject.Find("NameLi").GetComponent<TextMesh>().text = Life;
                    GameObject.Find("NameLiS").GetComponent<TextMesh>().text = Life;
                    GameObject.Find("NameS").GetComponent<TextMesh>().text = Score;
                    GameObject.Find("NameSS").GetComponent<TextMesh>().text = Score;
                    GameObject.Find("Press any key").GetComponent<TextMesh>().text = PAK;
                    GameObject.Find("Press any key_S").GetComponent<TextMesh>().text = PAK;

                    // Hides whichever win text set the current Language selects, mirroring the
                    // show step above. If Language changed in between, the set that was shown
                    // stays visible.
                    if(GameObject.Find("Game_DB").GetComponent<Game_DB>().Language == 1)
                    {
                        GameObject.Find("GameWinRusText").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("GameWinRusText_S").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("GameWinRusScore").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("GameWinRusScore_S").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("GameWinRusS").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("GameWinRusSS").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("Press any keyWinRus").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("Press any key_SWinRus").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("Press any keyWinRus").GetComponent<Press_any_key>().enabled = false;
                        GameObject.Find("Press any key_SWinRus").GetComponent<Press_any_key>().enabled = false;
                    }
                    else if(GameObject.Find("Game_DB").GetComponent<Game_DB>().Language == 0)
                    {
                        GameObject.Find("GameWinEngText").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("GameWinEngText_S").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("GameWinEngScore").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("GameWinEngScore_S").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("GameWinEngS").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("GameWinEngSS").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("Press any keyWinEng").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("Press any key_SWinEng").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("Press any keyWinEng").GetComponent<Press_any_key>().enabled = false;
                        GameObject.Find("Press any key_SWinEng").GetComponent<Press_any_key>().enabled = false;
                    }

                    // The AudioSource is disabled before the clip is swapped and enabled again
                    // afterwards. The intro clip is loaded from Resources only when Game_DB has
                    // none yet, and the loaded clip is stored there so later resets reuse it.
                    GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled = false;

                    if (GameObject.Find("Game_DB").GetComponent<Game_DB>().intro == null)
                    {
                        GameObject.Find("Game_DB").GetComponent<Game_DB>().intro = (AudioClip)Resources.Load("intro");
                    }

                    GameObject.Find("Main Camera").GetComponent<AudioSource>().clip = GameObject.Find("Game_DB").GetComponent<Game_DB>().intro;
                    GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled = true;
                    GameObject.Find("Game_DB").GetComponent<Game_DB>().LastVideo = false;

                    // Unmutes only when MusicOn is 1; otherwise the mute state is left as it was.
                    if(GameObject.Find("Game_DB").GetComponent<Game_DB>().MusicOn == 1)
                    {
                        GameObject.Find("Main Camera").GetComponent<AudioSource>().mute = false;
                    }

                    // Removes the object named Level if one exists. Find returns null when it does
                    // not, and the check skips the Destroy.
                    if(GameObject.Find("Level"))
                    {
                        Destroy(GameObject.Find("Level"));
                    }

                    // Clearing Go stops the countdown, so Update does nothing until Go is set
                    // again.
                    Go = false;
					Debug.Log("GameWin");
                    GameObject.Find("Game_DB").GetComponent<Game_DB>().ScreenLoss = false;

                    // The HUD labels and their _S copies are hidden, then the main menu entries
                    // are made visible.
                    GameObject.Find("Press any key_S").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("NameLevel_S").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("NameLife_S").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("NameScore_S").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("NameS").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("NameLiS").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("NameLS").GetComponent<MeshRenderer>().enabled = false;

                    GameObject.Find("Press any key").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("NameLevel").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("NameLife").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("NameScore").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("NameSS").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("NameLi").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("NameL").GetComponent<MeshRenderer>().enabled = false;

                    GameObject.Find("Language").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("Exit Game").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("Creators").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("NewGame").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("Music On").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("Sound On").GetComponent<MeshRenderer>().enabled = true;

                    // plita is moved to a fixed menu position each time the reset runs.
                    GameObject.Find("plita").transform.position = new Vector3(14f, -10.8f, -178f);

                    // Continue is offered only when LevelsOpen is 2 or more. Otherwise its
                    // MainPlita flags are cleared and the Continue_off object is shown in its
                    // place.
                    if(GameObject.Find("Game_DB").GetComponent<Game_DB>().LevelsOpen > 1)
                    {
                        GameObject.Find("Continue").GetComponent<MeshRenderer>().enabled = true;
                        GameObject.Find("Continue").GetComponent<VisibleCollider>().MainPlita = true;
                        GameObject.Find("Continue").GetComponent<VisibleText>().MainPlita = true;

                        GameObject.Find("Continue_S").GetComponent<VisibleText>().MainPlita = true;

                        GameObject.Find("Continue_off").GetComponent<VisibleText>().enabled = false;
                        GameObject.Find("Continue_off").GetComponent<MeshRenderer>().enabled = false;
                    }
                    else
                    {
                        GameObject.Find("Continue").GetComponent<VisibleCollider>().MainPlita = false;
                        GameObject.Find("Continue").GetComponent<VisibleText>().MainPlita = false;

                        GameObject.Find("Continue_S").GetComponent<VisibleText>().MainPlita = false;

                        GameObject.Find("Continue_off").GetComponent<VisibleText>().enabled = true;
                        GameObject.Find("Continue_off").GetComponent<MeshRenderer>().enabled = true;
                    }

                    // Game_DB.MainPlita is set last, after every menu object has been prepared.
                    GameObject.Find("Game_DB").GetComponent<Game_DB>().MainPlita = true;
			}
		}

	}
}
