using UnityEngine;

/// <summary>
/// Toggles the pause state inside a level. While the button is hovered, joystick button 3 flips
/// Game_DB.StopGame, shows or hides the Pause_Ind and Pause_Ind_S texts, and swaps the Pause_off
/// and Pause_on sprites between the pause and play pictures. Hovering hides the Pause_off renderer
/// and leaving shows it again.
/// </summary>
public class Pause_Buttons : MonoBehaviour 
	{
    private Game_DB game_DB;
    public Sprite Play_on;
    public Sprite Play_off;
    public Sprite Pause_on;
    public Sprite Pause_off;

    void Awake ( )
        {
        game_DB = GameObject.Find ( "Game_DB" ).GetComponent < Game_DB > ( );
        }

    void OnMouseEnter ( )
        {
        // Only the Pause_off renderer's visibility changes here; the sprites chosen on press
        // persist across hovers.
        GameObject.Find ( "Pause_off" ).GetComponent < SpriteRenderer > ( ).enabled = false;
        }

    void OnMouseOver ( )
        {
        // The two branches differ only in StopGame. The else-if means one press flips the state
        // exactly once, instead of flipping it back in the same frame.
        if ( Input.GetKeyDown ( KeyCode.JoystickButton3 ) && game_DB.StopGame && GameObject.Find ( "Level" ) )
            {
            Debug.Log ( "Pause1" );

            if ( game_DB.SoundOn == 1 ) 
                {
                if ( game_DB.Click_A == null )
                    {
                    game_DB.Click_A = Resources.Load("click_new") as AudioClip;
                    }
                AudioSource.PlayClipAtPoint ( game_DB.Click_A, transform.position );
                }

            Debug.Log ( "Go" );

            game_DB.StopGame = false;
            GameObject.Find ( "Pause_Ind" ).GetComponent < MeshRenderer > ( ).enabled = false;
            GameObject.Find ( "Pause_Ind_S" ).GetComponent < MeshRenderer > ( ).enabled = false;
            // The button goes back to the pause pictures because the game is running again.
            GameObject.Find ( "Pause_off" ).GetComponent < SpriteRenderer > ( ).sprite = Pause_off;
            GameObject.Find ( "Pause_on" ).GetComponent < SpriteRenderer > ( ).sprite = Pause_on;
            }

        else if ( Input.GetKeyDown ( KeyCode.JoystickButton3 ) && !game_DB.StopGame && GameObject.Find ( "Level" ) )
            {

            Debug.Log ( "Pause2" );

            if ( game_DB.SoundOn == 1 ) 
                {
                if ( game_DB.Click_A == null )
                    {
                    game_DB.Click_A = Resources.Load("click_new") as AudioClip;
                    }
                AudioSource.PlayClipAtPoint ( game_DB.Click_A, transform.position );
                }

            Debug.Log ( "Stop" );

            // While paused, the indicator texts appear and the button shows the play pictures,
            // offering to resume.
            game_DB.StopGame = true;
            GameObject.Find ( "Pause_Ind" ).GetComponent < MeshRenderer > ( ).enabled = true;
            GameObject.Find ( "Pause_Ind_S" ).GetComponent < MeshRenderer > ( ).enabled = true;
            GameObject.Find ( "Pause_off" ).GetComponent < SpriteRenderer > ( ).sprite = Play_off;
            GameObject.Find ( "Pause_on" ).GetComponent < SpriteRenderer > ( ).sprite = Play_on;
            }
        }

    void OnMouseExit ( )
        {
        GameObject.Find ( "Pause_off" ).GetComponent < SpriteRenderer > ( ).enabled = true;
        }
	}
