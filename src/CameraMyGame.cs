/*
 * Makes the camera follow the object tagged Drago while a Level object exists, offsetting its
 * position and clamping it to a fixed box. On each frame that it follows, it also clears the
 * MainPlita and StartIntro flags on the shared Game_DB. It moves plita to the camera's x and y at
 * z -900 and puts panel_levels at the origin at z 100.
 */
using UnityEngine;

public class CameraMyGame : MonoBehaviour 
	{
	public float CameraX;
    public float CameraY;
    public float Speed = 0.05f;

    public float StartX;
    public float StartY;
    public bool StartMove;
    private Game_DB game_DB;

    void Awake ( )
        {
        // The Game_DB lookup is done once; if no object named Game_DB exists, Awake throws when
        // GetComponent is called on the null result.
        game_DB = GameObject.Find ( "Game_DB" ).GetComponent < Game_DB > ( );
        }

    void Start () 
		{
		}

	void Update () 
		{
        if ( GameObject.Find ( "Level" ) )
            {
            if ( game_DB.levelcreate = true )
                {
                if ( GameObject.FindGameObjectWithTag ( "Drago" ) )
                    {

                    if ( game_DB.MainPlita )
                        {
                        game_DB.MainPlita = false;
                        }

                    if ( game_DB.StartIntro )
                        {
                        game_DB.StartIntro = false;
                        }

                    // plita takes the camera position from before the move at the end of this
                    // method, so it trails the camera by one frame.
                    GameObject.Find ( "plita" ).transform.position = new Vector3 ( transform.position.x, transform.position.y, -900f );

                    GameObject.Find ( "panel_levels" ).transform.position = new Vector3 ( 0f, 0f, 100f );


                    // Offset example: Drago at (20, -3) gives (5, 6), and the clamps below turn it
                    // into (5, 5).
                    CameraX = GameObject.FindGameObjectWithTag ( "Drago" ).transform.position.x - 15f;
                    CameraY = GameObject.FindGameObjectWithTag ( "Drago" ).transform.position.y + 9f;

                    // The camera is kept within x -6 to 7 and y -8 to 5.
                    if ( CameraX > 7f ) 
                        {
                        CameraX = 7f;
                        }

                    if ( CameraX < -6f )
                        {
                        CameraX = -6f;
                        }

                    if ( CameraY > 5f )
                        {
                        CameraY = 5f;
                        }

                    if ( CameraY < -8f ) 
                        {
                        CameraY = -8f;
                        }

                    // The camera keeps its own z; only x and y follow the target.
                    gameObject.transform.position = new Vector3 ( CameraX, CameraY, gameObject.transform.position.z );
                    }
                }
            }
		}
	}
