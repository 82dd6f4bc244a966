/*
 * Moves a block one grid cell at a time and, on arrival, snaps it to the grid and hands control
 * back to its Actions component. While Go is true, Update calls GoRun every frame with the stored
 * speed and axis. GoRun moves the block by the speed vector until it is about one cell from startX
 * or startY. It then calls Align, resets the origin, clears Go and raises Actions.Go. Vertical
 * arrivals also handle landing: impact sounds, screen shake, MyID fall bookkeeping and crushing
 * the dragon.
 */
using UnityEngine;

public class Run : MonoBehaviour {



    Actions actions;

    Game_DB game_DB;


    MyID myID;

    LevelCreate levelCreate;



    /// <summary>
    /// The origin of the current step. GoRun stops about one cell away from it, and it is reset on
    /// every arrival.
    /// </summary>
    public  float startX; // Первоначальное положение квадрата

    public  float startY;



    public  bool Go;

    public  float SpeedX;
    public  float SpeedY;

    /// <summary>
    /// Picks the branch GoRun takes: true for a horizontal move, false for a vertical one.
    /// </summary>
    public  bool XTrueOrYFalse;



    public  bool NewMove;



    public  AudioClip Fall_Diamond_A;

    public  AudioClip Fall_Stone_A;



    /// <summary>
    /// Counts down during a move and goes back to 100 on arrival.
    /// </summary>
    public  float Test = 100; 



    public  bool Arrival;


    public  bool StopMotion;


    /// <summary>
    /// Set on the first frame that moves the block, and cleared on arrival.
    /// </summary>
    bool StartMove;



    /// <summary>
    /// If an object with this name exists, its MyID.StopFall is set.
    /// </summary>
    void SendReport(string Obj){



         if (GameObject.Find(Obj)) 



            GameObject.Find(Obj).GetComponent<MyID>().StopFall = true;



    }



    /// <summary>
    /// Same lookup as SendReport, but sets the named block's MyID.Fall instead.
    /// </summary>
    void SendReportForFall(string Obj){



         if (GameObject.Find(Obj)) 



            GameObject.Find(Obj).GetComponent<MyID>().Fall = true;



    }



    #region GoRun



    public void GoRun (float speedX, float speedY, bool X_true_or_Y_false) { // Передвижение квадрата



        if (X_true_or_Y_false){



             #region Go



           

            // While Game_DB.StopGame is set, the block stays where it is and Go stays true, so the
            // move resumes after the stop.
            if (!game_DB.StopGame) {



                   Test -= Time.deltaTime;

               

                    // Example: with speedX 0.1 and startX 3, the block keeps moving while x is
                    // below 3.9. Align then rounds the final position to exactly 4.
                    if (speedX > 0 && transform.position.x < startX + (1-speedX*1))
                    {



                        transform.Translate(new Vector2 (speedX, speedY));

                        if (!StartMove) StartMove = true;



                    } else if (speedX < 0 && transform.position.x > startX - (1-1*(speedX * -1)))
                    {



                        transform.Translate(new Vector2 (speedX, speedY));


                        if (!StartMove) StartMove = true;

                    } else { Align(); 
                            // On arrival, the camera scale is restored if a shake left it off 1.
                            // The snapped position becomes the new origin, and Actions gets
                            // control back and rescans with Radar(0).
                            if (GameObject.Find("CameraControl").transform.localScale.y != 1)
                            GameObject.Find("CameraControl").transform.localScale = new Vector3(1, 1, 1);
                            startX = transform.position.x;

                            startY = transform.position.y;                         

                            Arrival = true;
                            NewMove = true;
                           
                            Go = false;                            

                            actions.Go = true;

                            actions.Radar(0);

                            Test = 100; StartMove = false; 



                        // A falling block passes its state on: the block named in Report is told
                        // to stop, and the one in ReportForFall is told to start.
                        if (myID.Fall)
                        {
                            SendReport(myID.Report);
                            SendReportForFall(myID.ReportForFall);
                        }

                            myID.Antiradar = false;
                            myID.TimeToFall = 100;
                            myID.TimeMark = false;

                            // The block at offset Coordinates[1] from this cell has its Antiradar
                            // cleared too.
                            if (GameObject.Find("Terrain" + (myID.Place[0] + myID.Coordinates[1])))
                                GameObject.Find("Terrain" + (myID.Place[0] + myID.Coordinates[1])).GetComponent<MyID>().Antiradar = false;


                    

                            myID.Fall = false;

                            myID.myPlace = transform.position;


                            myID.Stop = false;



                    } 



                }

             #endregion Go


        }



        if (!X_true_or_Y_false) {



            #region Fall



            if (!game_DB.StopGame) {



                Test -= Time.deltaTime;



                // Moving with a positive speedY also calls Actions.Radar(0) on every step. Moving
                // with a negative speedY does not.
                if (speedY > 0 && transform.position.y < startY + (1-1*speedY)){

                        actions.Radar(0);

                        transform.Translate(new Vector2 (speedX, speedY));

                        if (!StartMove) StartMove = true;


                } else if (speedY < 0 && transform.position.y > startY - (1-1*(speedY * -1))){

                        transform.Translate(new Vector2 (speedX, speedY));

                        if (!StartMove) StartMove = true;


                } else { Align (); startX = transform.position.x;



                        startY = transform.position.y;   



                        Arrival = true;
                        NewMove = true;
                        
                        Go = false;                            



                        actions.Go = true;



                        actions.Radar(0);



                        if (GameObject.Find("Terrain" + (myID.Place[0] + myID.Coordinates[1])))

                            GameObject.Find("Terrain" + (myID.Place[0] + myID.Coordinates[1])).GetComponent<MyID>().Antiradar = false;



                        // Mark 4 blocks play the diamond landing sound when the cell at offset
                        // Coordinates[5] is occupied and sound is on.
                        if (myID.Mark[0] == 4){ 



                            if (GameObject.Find("Terrain" + (myID.Place[0] + myID.Coordinates[5]))) { // Если плита упала



                                if (game_DB.SoundOn == 1){



                                    // NowFall is raised here and lowered a few lines later in the
                                    // same call, so the net change is zero.
                                    game_DB.NowFall++;



                                    // If an object named One shot audio already exists, the clip
                                    // plays at volume 0.2 and an object with that name is
                                    // destroyed. Otherwise the clip plays at full volume.
                                    if (GameObject.Find("One shot audio"))
                                    {
                                        AudioSource.PlayClipAtPoint(Fall_Diamond_A, transform.position, 0.2f); // Звук камней падения

                                        Destroy(GameObject.Find("One shot audio"));
                                    }
                                    else
                                    {

                                        AudioSource.PlayClipAtPoint(Fall_Diamond_A, transform.position, 1); // Звук камней падения

                                    }
                                    game_DB.NowFall-=1;



                                }



                            }



                        }







                        // Mark 5 blocks landing on an occupied cell also shake the camera through
                        // Trembling and start the avalanche through SpecTrembling.
                        if (myID.Mark[0] == 5){ 



                            if (GameObject.Find("Terrain" + (myID.Place[0] + myID.Coordinates[5]))) { // Если камень упал



                                // The camera scale is set back to 1 before the shake starts, so
                                // the shake begins from unit scale.
                                if (GameObject.Find("CameraControl").transform.localScale.y != 1)
                                    GameObject.Find("CameraControl").transform.localScale = new Vector3(1, 1, 1);



  
                                GameObject.Find("CameraControl").GetComponent<Trembling>().GoTremblig = true;






                                GameObject.Find("SpecTrembling").GetComponent<SpecTrembling>().Trem = true;




                                if (game_DB.SoundOn == 1){



                                    game_DB.NowFall++;


                                    if (GameObject.Find("One shot audio"))
                                    {
                                        AudioSource.PlayClipAtPoint(Fall_Stone_A, transform.position, 0.2f); // Звук камней падения

                                        Destroy(GameObject.Find("One shot audio"));
                                    }
                                    else
                                    {

                                        AudioSource.PlayClipAtPoint(Fall_Stone_A, transform.position, 1); // Звук камней падения

                                    }
                                       

                                    game_DB.NowFall-=1;



                                }






                            }



                        }




                        // Under normal gravity, a block other than Mark 2 that lands on something
                        // clears IFall and restarts its TimeToFall component if it has one.
                        if ((GameObject.Find("Terrain" + (myID.Place[0] + myID.Coordinates[5])))&& !levelCreate.Grava_on && myID.Mark[0] != 2) { // НЕ(плита or выход)
                     
                         myID.IFall = false;
                         if (gameObject.GetComponent<TimeToFall>()){

                                                    gameObject.GetComponent<TimeToFall>().MyTime = 100;

                                                    gameObject.GetComponent<TimeToFall>().enabled = true;
                                                }



                             // AllFalls is only decremented while it is positive, so it never goes
                             // below zero here. The block's tag is only restored in that case.
                             if (game_DB.AllFalls > 0) {



                                game_DB.AllFalls --;



                                gameObject.tag = myID.MyTag;
                           }



                        } else if ((GameObject.Find("Terrain" + (myID.Place[0] + myID.Coordinates[1]))) && levelCreate.Grava_on && myID.Mark[0] != 2) { // Перевёрнутый
                     
                         // With Grava_on, the occupied-cell check uses offset Coordinates[1]
                         // instead, and Mark 4 and Mark 5 blocks also get their Actions component
                         // turned back on.
                         myID.IFall = false;





                             if (game_DB.AllFalls > 0) {



                                game_DB.AllFalls--;
                                if (myID.Mark[0] == 4 || myID.Mark[0] == 5) {
                                        gameObject.GetComponent<Actions>().enabled = true;


                                }
                                    
                                    
                                gameObject.tag = myID.MyTag;
                           }






                        }

                        // This cleanup runs on every vertical arrival, whichever landing case
                        // applied.
                        myID.Antiradar = false;
                        Test = 100; StartMove = false; 




                        if (myID.Fall){
                            SendReport(myID.Report);

                            SendReportForFall(myID.ReportForFall);}

                        
                        myID.Fall = false;


                        

                        // The crush check and the MyID reset below run only under normal gravity.
                        // With Grava_on, TimeToFall, TimeMark, myPlace and Stop keep their values.
                        if (!levelCreate.Grava_on) {



                            // A block other than Mark 9 or Mark 1 that lands on a Mark 2 cell
                            // kills the dragon: it sets Death.suicide and ActionsDrago.DeathDrago
                            // and refreshes both life texts.
                            if (myID.Mark[0] != 9 && (GameObject.Find("Terrain" + (myID.Place[0] + myID.Coordinates[5]))) && myID.Mark[0] != 1 && GameObject.Find("Terrain" + (myID.Place[0] + myID.Coordinates[5])).GetComponent<MyID>().Mark[0] == 2){ 



                                GameObject.FindGameObjectWithTag("Drago").GetComponent<Death>().suicide = true;



                                GameObject.Find("Life_Text").GetComponent<TextMesh>().text = "" + levelCreate.Life;

                                GameObject.Find("Life_Text_S").GetComponent<TextMesh>().text = "" + levelCreate.Life;

                                GameObject.FindGameObjectWithTag("Drago").GetComponent<ActionsDrago>().DeathDrago = true;

                            }

                            myID.TimeToFall = 100;

                            myID.TimeMark = false;

                            myID.myPlace = transform.position;



                            myID.Stop = false;

                        }
                    }



            }



            #endregion Fall



        }




    }

    #endregion GoRun

    /// <summary>
    /// Rounds x and y to whole cells, so (3.96, 2.02) becomes (4, 2). Mark 2 blocks go to z -5 and
    /// all others to z -4.
    /// </summary>
    public void Align (){ // Позиционирование в клетке

    
        float _z;



        if (myID.Mark[0] == 2){

            _z =  -5;



        } else { _z =-4;}





        transform.position = new Vector3 (Mathf.Round(transform.position.x),

                                          Mathf.Round(transform.position.y),
                                          _z);


    }





    /// <summary>
    /// Lookups by name need objects called Game_DB and LevelCreate to be in the scene.
    /// </summary>
    void Awake () {



        game_DB = GameObject.Find("Game_DB").GetComponent<Game_DB>();

        myID = gameObject.GetComponent<MyID>();

        actions = gameObject.GetComponent<Actions>();



        levelCreate = GameObject.Find("LevelCreate").GetComponent<LevelCreate>();





    }







    /// <summary>
    /// The spawn position is the first origin. Without it, the first GoRun call would measure the
    /// step from zero.
    /// </summary>
    void Start () {



        startX = transform.position.x;

        startY = transform.position.y;



        NewMove = true;



        Arrival = false;





    }





    void Update () {

        
        #region Stop Update

        if (game_DB.StopGame &&// Стоп перед падением всех камней

            !game_DB.QuestionnaireExit){



            // Every block except Mark 1 has its animation paused.
            if (myID.Mark[0] != 1)



                GetComponent<Animator>().enabled = false;



            StopMotion = true;





        } else {  // Возобнавление передвижения после окончания стопа. Включает и выключает анимацию камней.



            // Animation resumes, except for Mark 1 blocks, level 30, and blocks that are in the
            // middle of a move. GetComponent<Run>() here is this component.
            if (myID.Mark[0] != 1 && game_DB.NowLevel != 30 && !gameObject.GetComponent<Run>().Go)



                GetComponent<Animator>().enabled = true;



        }

        #endregion Stop Update



        // Runs once per frame while Go is set. GoRun clears Go itself on arrival.
        if (Go)

       GoRun(SpeedX, SpeedY, XTrueOrYFalse);



    }

}
