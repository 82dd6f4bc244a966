using UnityEngine;

/// <summary>
/// Acts as an in-level quit button that opens and closes the Questionnaire dialog with joystick
/// button 3 while hovered. Opening needs a Level object, no open exit question, no pause and
/// MainPlita false. It writes the question text in the current language, moves the dialog to z -9,
/// sets StopGame and sets QuestionnaireExit, which Yes_Questionnaire reads to tear the level down.
/// A second press while QuestionnaireExit is set sends the dialog to z -1500 and clears both flags.
/// Hovering swaps the button sprite between B_off and B_on.
/// </summary>
public class Exit_B : MonoBehaviour 
    {
    private Game_DB game_DB;
    public Sprite B_off;
    public Sprite B_on;

    void Awake ( )
        {
        game_DB = GameObject.Find ( "Game_DB" ).GetComponent < Game_DB > ( );
        }

    private void OnMouseEnter ( )
        {
        gameObject.GetComponent < SpriteRenderer > ( ).sprite = B_off;
        }

    private void OnMouseOver ( )
        {
        if ( Input.GetKeyDown ( KeyCode.JoystickButton3 ) && !game_DB.QuestionnaireExit && !game_DB.StopGame && GameObject.Find ( "Level" ) && !game_DB.MainPlita )
            {
            if ( game_DB.SoundOn == 1 ) 
                {
                if ( game_DB.Click_A == null )
                    {
                    game_DB.Click_A = Resources.Load("click_new") as AudioClip;
                    }
                AudioSource.PlayClipAtPoint ( game_DB.Click_A, transform.position );
                }

            // Language 0 and 1 are the only cases handled; any other value leaves the previous
            // question text in place.
            if ( game_DB.Language == 0 )
                {
                GameObject.Find ( "Question" ).GetComponent < TextMesh > ( ).text = "Quit?";
                GameObject.Find ( "Question_S" ).GetComponent < TextMesh > ( ).text = "Quit?";
                }
            else if ( game_DB.Language == 1 )
                {
                GameObject.Find ( "Question" ).GetComponent < TextMesh > ( ).text = "Выйти?";
                GameObject.Find ( "Question_S" ).GetComponent < TextMesh > ( ).text = "Выйти?";
                }

            GameObject.Find ( "Questionnaire" ).transform.position = new Vector3 ( GameObject.Find ( "Questionnaire" ).transform.position.x, GameObject.Find ( "Questionnaire" ).transform.position.y, -9f );

            if ( !game_DB.StopGame )
                {
                game_DB.StopGame = true;
                }
            else
                {
                game_DB.StopGame = false;
                }

            game_DB.QuestionnaireExit = true;
            }
        else if ( Input.GetKeyDown ( KeyCode.JoystickButton3 ) && game_DB.QuestionnaireExit )
            {
            if ( game_DB.SoundOn == 1 )
                {
                if ( game_DB.Click_A == null )
                    {
                    game_DB.Click_A = Resources.Load("click_new") as AudioClip;
                    }
                AudioSource.PlayClipAtPoint ( game_DB.Click_A, transform.position );
                }

            GameObject.Find ( "Questionnaire" ).transform.position = new Vector3 ( GameObject.Find ( "Questionnaire" ).transform.position.x, GameObject.Find ( "Questionnaire" ).transform.position.y, -1500f );

            // Unpauses whatever StopGame was before the dialog opened.
            game_DB.StopGame = false;

            game_DB.QuestionnaireExit = false;
            }
        }

    private void OnMouseExit ( )
        {
        gameObject.GetComponent < SpriteRenderer > ( ).sprite = B_on;
        }
}
