using UnityEngine;

/// <summary>
/// Acts as a main-menu button, pressed with joystick button 3 while hovered, and only outside a
/// level with no intro, menu panel or between-level transition active. It moves plita to a fixed
/// spot and sets MainPlita. It enables either Continue or the Continue_off placeholder, depending
/// on how many levels are open. For PartOrb 0 or 4 it unmutes the OrbEnergy sound if sound is on.
/// For PartOrb 0 with fewer than two levels open, it also swaps the Orb and OrbEnergy sprites to
/// ones held on the Intro component and starts the OrbEnergy Animator.
/// </summary>
public class Exit_C : MonoBehaviour 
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
        if ( Input.GetKeyDown ( KeyCode.JoystickButton3 ) && !game_DB.StartIntro && !GameObject.Find ( "Level" ) && !game_DB.MainPlita && !game_DB.GoTimeBetweenLevel )
            {

            if ( game_DB.SoundOn == 1 ) 
                {
                if ( game_DB.Click_A == null )
                    {
                    game_DB.Click_A = Resources.Load("click_new") as AudioClip;
                    }
                AudioSource.PlayClipAtPoint ( game_DB.Click_A, transform.position );
                }

            // Yes_Questionnaire uses this same fixed position when it sets MainPlita.
            GameObject.Find ( "plita" ).transform.position = new Vector3 ( 14f, -10.8f, -178f );

            // With LevelsOpen 2 or more, Continue is shown and its VisibleCollider and VisibleText
            // flags are set. Otherwise the flags are cleared and Continue_off is enabled. For
            // example, LevelsOpen 1 clears those flags but leaves Continue's MeshRenderer as it
            // was.
            if ( game_DB.LevelsOpen > 1 )
                {
                GameObject.Find ( "Continue" ).GetComponent < MeshRenderer > ( ).enabled = true;
                GameObject.Find ( "Continue" ).GetComponent < VisibleCollider > ( ).MainPlita = true;
                GameObject.Find ( "Continue" ).GetComponent < VisibleText > ( ).MainPlita = true;
                GameObject.Find ( "Continue_S" ).GetComponent < VisibleText > ( ).MainPlita = true;
                GameObject.Find ( "Continue_off" ).GetComponent < VisibleText > ( ).enabled = false;
                GameObject.Find ( "Continue_off" ).GetComponent < MeshRenderer > ( ).enabled = false;
                }
            else
                {
                GameObject.Find ( "Continue" ).GetComponent < VisibleCollider > ( ).MainPlita = false;
                GameObject.Find ( "Continue" ).GetComponent < VisibleText > ( ).MainPlita = false;
                GameObject.Find ( "Continue_S" ).GetComponent < VisibleText > ( ).MainPlita = false;
                GameObject.Find ( "Continue_off" ).GetComponent < VisibleText > ( ).enabled = true;
                GameObject.Find ( "Continue_off" ).GetComponent < MeshRenderer > ( ).enabled = true;
                }

            // While MainPlita is true, this handler's own condition fails, so further presses do
            // nothing until something clears it, for example CameraMyGame once a Drago exists in a
            // level.
            game_DB.MainPlita = true;


            if ( game_DB.PartOrb == 0 || game_DB.PartOrb == 4 )
                {
                if ( game_DB.PartOrb == 0 )
                    {
                    if ( game_DB.LevelsOpen < 2 )
                        {
                        if ( GameObject.Find ( "Game_DB" ).GetComponent < Game_DB > ( ).SoundOn == 1 )
                            {
                            GameObject.Find ( "OrbEnergy" ).GetComponent < AudioSource > ( ).mute = false;
                            }
                        GameObject.Find ( "Orb" ).GetComponent < SpriteRenderer > ( ).sprite = GameObject.Find ( "Game_DB" ).GetComponent < Intro > ( ).NormalOrb;
                        GameObject.Find ( "OrbEnergy" ).GetComponent < SpriteRenderer > ( ).sprite = GameObject.Find ( "Game_DB" ).GetComponent < Intro > ( ).Energy;
                        GameObject.Find ( "OrbEnergy" ).GetComponent < Animator > ( ).enabled = true;
                        }
                    }

                    else if ( game_DB.PartOrb == 4 )
                       {
                        if ( GameObject.Find ( "Game_DB" ).GetComponent < Game_DB > ( ).SoundOn == 1 )
                            {
                            GameObject.Find ( "OrbEnergy" ).GetComponent < AudioSource > ( ).mute = false;
                            }
                        }
                }
            }
        }

    private void OnMouseExit ( )
        {
        gameObject.GetComponent < SpriteRenderer > ( ).sprite = B_on;
        }
}
