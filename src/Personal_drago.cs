/*
 * Moves this object to another cell when Teleport is called, and plays the move out over the next
 * frames in Update. Teleport only stores the target and raises Telep. About one second of frame
 * time later, Update jumps the object to the target, plays the effect and sound, and takes over
 * the target cell's name and number. One more second after that, it resets the timer and clears
 * the Game_DB stop and teleport flags.
 */
using UnityEngine;



public class Personal_drago : MonoBehaviour {



    MyID myID;

    Game_DB game_DB;

    Run run;

    ActionsDrago actionsDrago;

    Personal_drago personal_drago;





    public float StartX;

    public float StartY;

    public float RunStartX;

    public float RunStartY;

    public int MyPlace;









    public GameObject TeleportEfect;





    public AudioClip Teleport_A;









    /// <summary>
    /// Counts down from 100 while Telep is set, and goes back to 100 when the teleport ends.
    /// </summary>
    public float MyTime = 100f; // для остановок перед действиями

    public bool Telep;



    int _placeT;

    float _startX;

    float _startY;



    bool firststep;





    void Awake () {



        actionsDrago = gameObject.GetComponent<ActionsDrago>();



        myID = gameObject.GetComponent<MyID>();



        run = gameObject.GetComponent<Run>();



        game_DB = GameObject.Find("Game_DB").GetComponent<Game_DB>();



    }





	void Start () {

        MyPlace = myID.Place[0];

        StartX = transform.position.x;

        StartY = transform.position.y;

	}





    #region Teleport

    /// <summary>
    /// Nothing moves here, so the stored cell number and coordinates are read by Update on the
    /// following frames.
    /// </summary>
    public void Teleport(int placeT, float startX, float startY){





        Telep = true;



        _placeT = placeT;

        _startX = startX;

        _startY = startY;



    }

    #endregion Teleport



	void Update () {


        #region Teleport Anim

        if (Telep){



            MyTime -= Time.deltaTime;



            // The firststep flag lets this block run only once while MyTime is between 99 and 98.
            if (MyTime <= 99f && !firststep){

                GameObject.Find("CameraControl").GetComponent<CameraMyGame>().StartX = transform.position.x - 15;

                GameObject.Find("CameraControl").GetComponent<CameraMyGame>().StartY = transform.position.y + 9;
                

                transform.position = new Vector3(_startX, _startY, transform.position.z);



                actionsDrago.AddSpecialEffects(TeleportEfect);


                if (game_DB.SoundOn == 1)

                    AudioSource.PlayClipAtPoint(Teleport_A, transform.position);


                // The object named for the target cell is destroyed, and this object then takes
                // that name and cell number.
                Destroy(GameObject.Find("Terrain" + _placeT));


                
                gameObject.GetComponent<Upd_MyID>().enabled = true;
                // Run measures its next step from startX and startY, so they are set to the new
                // cell.
                run.startX = _startX;

                run.startY = _startY;


                name = "Terrain" + _placeT;

                myID.Place[0] = _placeT;


                gameObject.GetComponent<Upd_MyID>().enabled = true;


                firststep = true;



            }



            // With MyTime falling by frame time, this comes one unit after the jump.
            if (MyTime <= 98f){


                Telep = false;


                firststep = false;



                MyTime = 100f;

                game_DB.StopGame = false;

                game_DB.TelepDrago = false;



                if (GameObject.Find("specialEffects")){



                    GameObject.Find("specialEffects").GetComponent<ParticleSystem>().Play();



                }



            }



        }
        #endregion Teleport Anim


	}
}
