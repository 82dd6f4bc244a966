using UnityEngine;

/// <summary>
/// Acts as the No button of the Questionnaire dialog. Pressing joystick button 3 while hovered
/// plays the click if sound is on and sends the dialog back to z -1500. It then clears
/// QuestionnaireExit, QuestionnairePause, StopGame, ExitGame and StartANewGame on Game_DB, so the
/// open question is dismissed and the game resumes.
/// </summary>
public class No_Questionnaire : MonoBehaviour 
{
    public Sprite B_off;
    public Sprite B_on;
    private Game_DB game_DB;

    void Start ( )
        {
        }

	void OnMouseEnter ( )
		{
        gameObject.GetComponent < SpriteRenderer > ( ).sprite = B_off;		
		}
	
	void OnMouseOver ( )
		{
		if ( Input.GetKeyDown ( KeyCode.JoystickButton3 ) )
			{

            // This applies only for Language 1. A Questionf narrower than 0.44 on x is enlarged to
            // 0.5 and nudged by +0.12 x and -0.24 y. The scale test stops the nudge from repeating
            // on later presses.
            if ( game_DB.Language == 1 )
                {
                if ( GameObject.Find ( "Questionf" ).transform.localScale.x < 0.44f )
                    {
                    GameObject.Find ( "Questionf" ).transform.localScale = new Vector3 ( 0.5f, 0.5f, 1f );
                    GameObject.Find ( "Questionf" ).transform.position = new Vector3 ( GameObject.Find ( "Questionf" ).transform.position.x + 0.12f,
                                                                                       GameObject.Find ( "Questionf" ).transform.position.y - 0.24f,
                                                                                       GameObject.Find ( "Questionf" ).transform.position.z );
                    }
                }

			if ( game_DB.SoundOn == 1 ) 
                {
                if ( game_DB.Click_A == null )
                    {
                    game_DB.Click_A = Resources.Load ( "click_new" ) as AudioClip;
                    }
                AudioSource.PlayClipAtPoint ( game_DB.Click_A, transform.position );
                }

            GameObject.Find ( "Questionnaire" ).transform.position = new Vector3 ( GameObject.Find ( "Questionnaire" ).transform.position.x, GameObject.Find ( "Questionnaire" ).transform.position.y, -1500f );


			game_DB.QuestionnaireExit = false;
            game_DB.QuestionnairePause = false;

			game_DB.StopGame = false;

			game_DB.ExitGame = false;
			game_DB.StartANewGame = false;
            }
        }
	
	void OnMouseExit ( )
		{
        gameObject.GetComponent < SpriteRenderer > ( ).sprite = B_on;
		}

    /// <summary>
    /// Awake runs before any mouse event, so game_DB is set by the time OnMouseOver reads it.
    /// </summary>
    void Awake ( )
        {
        game_DB = GameObject.Find ( "Game_DB" ).GetComponent < Game_DB > ( );
        }
}
