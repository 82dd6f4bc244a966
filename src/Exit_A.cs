/*
 * Acts as a hover-and-press exit button. Hovering hides the Exit_off sprite, and leaving shows it
 * again. Pressing joystick button 3 while hovering plays the click sound and moves the
 * Questionnaire object to z -9.
 */
using UnityEngine;

public class Exit_A : MonoBehaviour 
{
	private bool OnTrig;
    private Game_DB game_DB;

    void Awake ( )
        {
        game_DB = GameObject.Find ( "Game_DB" ).GetComponent < Game_DB > ( );
        }


	void OnMouseEnter ( )
		{
		GameObject.Find ( "Exit_off" ).GetComponent < SpriteRenderer > ( ).enabled = false;		
		}
	
	void OnMouseOver ( )
		{
		if ( Input.GetKeyDown ( KeyCode.JoystickButton3 ) )
			{
			if ( game_DB.SoundOn == 1 ) 
                {
                // The click clip is loaded once into the shared Game_DB and reused; the other
                // buttons make the same null check before loading it.
                if ( game_DB.Click_A == null )
                    {
                    game_DB.Click_A = Resources.Load("click_new") as AudioClip;
                    }
                AudioSource.PlayClipAtPoint ( game_DB.Click_A, transform.position );
                }
			// Only z changes; the Questionnaire keeps its x and y.
			GameObject.Find ( "Questionnaire" ).transform.position = new Vector3 ( GameObject.Find( "Questionnaire" ).transform.position.x,
                                                                                   GameObject.Find ( "Questionnaire" ).transform.position.y,
                                                                                   -9f );
			}
		}

	void OnMouseExit ( )
		{
		GameObject.Find ( "Exit_off" ).GetComponent < SpriteRenderer > ( ).enabled = true;
		}
	
	void Update ( )
		{
		if ( Input.GetKey ( KeyCode.JoystickButton3 ) )
			{
			if ( OnTrig )
				{
                Application.Quit ( );
				}
			}
		}
}
