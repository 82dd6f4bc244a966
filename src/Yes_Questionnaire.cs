using UnityEngine;

/// <summary>
/// Acts as the Yes button of the Questionnaire dialog, with the work split between the mouse
/// handlers and Update through the StartPosition field. A press with ExitGame false only sets
/// StartPosition. Update then checks which question flag on Game_DB is set: QuestionnaireExit tears
/// down the Level or returns to the menu panel, QuestionnairePause unpauses, and StartANewGame
/// restarts the intro. A press with ExitGame true saves orb progress if more than one level is
/// open, then quits the application.
/// </summary>
public class Yes_Questionnaire : MonoBehaviour
    {
    private Game_DB game_DB;
    public bool StartPosition;
    private bool OnTrig;
    public Sprite B_off;
    public Sprite B_on;

    void Awake ( )
        {
        game_DB = GameObject.Find ( "Game_DB" ).GetComponent < Game_DB > ( );
        }

    void OnMouseEnter ( )
        {
        gameObject.GetComponent < SpriteRenderer > ( ).sprite = B_off;
        }

    void OnMouseOver ( )
        {
        // StartPosition is only recorded here; Update does the actual work when it sees it.
        if ( Input.GetKeyDown ( KeyCode.JoystickButton3 ) && !game_DB.ExitGame )
            {
            // This is the same Questionf enlargement as in No_Questionnaire, and the 0.44 check
            // makes it happen once.
            if ( GameObject.Find ( "Questionf" ).transform.localScale.x < 0.44f )
                {
                GameObject.Find ( "Questionf" ).transform.localScale = new Vector3 ( 0.5f, 0.5f, 1f );
                GameObject.Find ( "Questionf" ).transform.position = new Vector3 ( GameObject.Find ( "Questionf" ).transform.position.x + 0.12f,
                                                                                   GameObject.Find ( "Questionf" ).transform.position.y - 0.24f,
                                                                                   GameObject.Find ( "Questionf" ).transform.position.z );
                }

            if ( game_DB.SoundOn == 1 ) 
                {
                if ( game_DB.Click_A == null )
                    {
                    game_DB.Click_A = Resources.Load("click_new") as AudioClip;
                    }
                AudioSource.PlayClipAtPoint ( game_DB.Click_A, transform.position );
                }

            // Only y is compared, but any y scale other than 1 resets all three axes to 1.
            if ( GameObject.Find ( "CameraControl" ).transform.localScale.y != 1 )
                {

                GameObject.Find ( "CameraControl" ).transform.localScale = new Vector3 ( 1f, 1f, 1f );
                }

            StartPosition = true;
            }

        else if ( Input.GetKeyDown ( KeyCode.JoystickButton3 ) && game_DB.ExitGame )
            {
            if ( game_DB.LevelsOpen > 1 )
                {
                // Progress is saved under the OrbDestroyD and PartOrbD keys only when LevelsOpen
                // is above 1.
                PlayerPrefs.SetInt ( "OrbDestroyD", game_DB.OrbDestroy );
                PlayerPrefs.SetInt ( "PartOrbD", game_DB.PartOrb );
                }
            Application.Quit ( );
            }

        // This check is separate from the branches above, so one press outside a level with
        // MainPlita false can both set StartPosition and run this block in the same frame.
        if ( ( Input.GetKeyDown ( KeyCode.JoystickButton3 ) ) && !GameObject.Find ( "Level" ) && !game_DB.MainPlita )
            {
            GameObject.Find ( "plita" ).transform.position = new Vector3 ( 14f, -10.8f, -178f );

            if ( GameObject.Find ( "Questionf" ).transform.localScale.x < 0.44f )
                {
                GameObject.Find ( "Questionf" ).transform.localScale = new Vector3 ( 0.5f, 0.5f, 1f );
                GameObject.Find ( "Questionf" ).transform.position = new Vector3 ( GameObject.Find ( "Questionf" ).transform.position.x + 0.12f,
                                                                                   GameObject.Find ( "Questionf" ).transform.position.y - 0.24f,
                                                                                   GameObject.Find ( "Questionf" ).transform.position.z );
                }

            // Once MainPlita is set, this block and Exit_C's handler ignore further presses until
            // it is cleared.
            game_DB.MainPlita = true;

            GameObject.Find ( "Questionnaire" ).transform.position = new Vector3 ( GameObject.Find ( "Questionnaire" ).transform.position.x,
                                                                                   GameObject.Find ( "Questionnaire" ).transform.position.y,
                                                                                   -1500f );

            }



        }

    void OnMouseExit ( )
        {
        gameObject.GetComponent < SpriteRenderer > ( ).sprite = B_on;
        }

    void Update ( )
        {
        if ( Input.GetKey ( KeyCode.JoystickButton3 ) && OnTrig )
            {

            if ( GameObject.Find ( "Questionf" ).transform.localScale.x < 0.44f )
                {
                GameObject.Find ( "Questionf" ).transform.localScale = new Vector3 ( 0.5f, 0.5f, 1f );
                GameObject.Find ( "Questionf" ).transform.position = new Vector3 ( GameObject.Find ( "Questionf" ).transform.position.x + 0.12f,
                                                                                   GameObject.Find ( "Questionf" ).transform.position.y - 0.24f,
                                                                                   GameObject.Find ( "Questionf" ).transform.position.z );
                }

            StartPosition = true;
            }


        // The branches are tried in the order exit, pause, new game, so only the first matching
        // flag is handled. Only the exit branch clears StartPosition.
        if ( StartPosition && game_DB.QuestionnaireExit )
            {
            game_DB.QuestionnaireExit = false;
            StartPosition = false;

            if ( GameObject.Find ( "Level" ) )
                {
                // panel_levels goes back to the position stored in Game_DB.Panel, and
                // CameraControl is placed at (-1, -1, 0).
                GameObject.Find ( "panel_levels" ).transform.position = game_DB.Panel;

                GameObject.Find ( "CameraControl" ).transform.position = new Vector3 ( -1f, -1f, 0f );

                // Both Energy timers are reset to 184 and the component is disabled.
                GameObject.Find ( "Energy" ).GetComponent < Energy > ( ).MyTime = 184f;
                GameObject.Find ( "Energy" ).GetComponent < Energy > ( ).EnergyTime = 184f;
                GameObject.Find ( "Energy" ).GetComponent < Energy > ( ).enabled = false;



                // Destroy takes effect at the end of the frame, so the Level object still exists
                // for the rest of this Update.
                Destroy ( GameObject.Find ( "specialEffects" ) );
                game_DB.ThisGame = false;
                Destroy ( GameObject.Find ( "Level" ) );

                GameObject.Find ( "Questionnaire" ).transform.position = new Vector3 ( GameObject.Find ( "Questionnaire" ).transform.position.x, GameObject.Find ( "Questionnaire" ).transform.position.y, -1500f );
                }

            else
                {
                // Outside a level, the answer returns to the menu panel: plita goes to its fixed
                // spot and MainPlita is set.
                GameObject.Find ( "plita" ).transform.position = new Vector3 ( 14f, -10.8f, -178f );

                game_DB.MainPlita = true;

                GameObject.Find ( "Questionnaire" ).transform.position = new Vector3 ( GameObject.Find ( "Questionnaire" ).transform.position.x, GameObject.Find ( "Questionnaire" ).transform.position.y, -1500f );
                }


            if ( GameObject.Find ( "CameraControl" ).transform.position.x == -1f )
                {
                if ( GameObject.Find ( "CameraControl" ).transform.position.y == -1f )
                    {
                    if ( GameObject.Find ( "CameraControl" ).transform.position.z == 0f )
                        {
                        StartPosition = false;
                        }
                    }
                }
            }

        else if ( StartPosition && game_DB.QuestionnairePause )
            {
            game_DB.StopGame = false;
            GameObject.Find ( "Questionnaire" ).transform.position = new Vector3 ( GameObject.Find ( "Questionnaire" ).transform.position.x, GameObject.Find ( "Questionnaire" ).transform.position.y, -1500f );

            game_DB.QuestionnairePause = false;

            game_DB.StopGame = false;
            }

        else if ( StartPosition && game_DB.StartANewGame )
            {
            GameObject.Find ( "Questionnaire" ).transform.position = new Vector3 ( GameObject.Find ( "Questionnaire" ).transform.position.x, GameObject.Find ( "Questionnaire" ).transform.position.y, -1500f );

            // Every new game sets StartIntro. OrbDestroy is forced to 1 with EndIntro true if the
            // intro had ended, an orb was destroyed, or PartOrb is 1 to 4. For example, PartOrb 0,
            // OrbDestroy 0 and EndIntro false leave both values untouched.
            game_DB.StartIntro = true;

            if ( game_DB.EndIntro || game_DB.OrbDestroy == 1 || game_DB.PartOrb == 1 || game_DB.PartOrb == 2 || game_DB.PartOrb == 3 || game_DB.PartOrb == 4 )
                {
                game_DB.OrbDestroy = 1;
                game_DB.EndIntro = true;
                }

            game_DB.StartANewGame = false;
            }
        }
    }
