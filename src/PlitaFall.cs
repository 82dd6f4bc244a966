/*
 * Plays the intro of a menu slab. While Go is set, MyTime counts down from 100 by frame time: the
 * slab shakes, then the logo and animator come on, and at 96 the start buttons are set up. Any key
 * pressed while Go and PF are set skips straight to the same button setup. Which buttons show
 * depends on Game_DB.LevelsOpen. When PF is false, only the shaking runs, and the scale is reset
 * at 95.5.
 */
using UnityEngine;

public class PlitaFall : MonoBehaviour {



    public bool Go;



    /// <summary>
    /// The countdown thresholds in Update (97.2, 96.6, 96 and 95.5) are all measured down from this
    /// value of 100.
    /// </summary>
    public float MyTime = 100;



    /// <summary>
    /// When this is true, the slab drives the logo and buttons. When it is false, only the shaking
    /// and the final scale reset happen.
    /// </summary>
    public bool PF = true;



    Game_DB game_DB;



    public bool Trembling;



    public bool Tr;







    void Start() {




    }



    void Awake () {



        game_DB = GameObject.Find("Game_DB").GetComponent<Game_DB>();



    }







    void Update(){



        // A key press ends the intro at once. Clearing Go keeps the timed block below from running
        // in this frame or later ones.
        if (Input.anyKey && Go && PF){



            Go = false;



            // 90 is below every threshold in Update.
            MyTime = 90;



            Destroy(GameObject.Find("Dust"));



            // With LevelsOpen at 2 or more, Continue is shown and Continue_off is hidden. With
            // LevelsOpen at 1, only the MainPlita flags of Continue and Continue_S are cleared.
            if (game_DB.LevelsOpen > 1){



                GameObject.Find("Continue").GetComponent<MeshRenderer>().enabled = true;



                GameObject.Find("Continue").GetComponent<VisibleCollider>().MainPlita = true;



                GameObject.Find("Continue").GetComponent<VisibleText>().MainPlita = true;



                GameObject.Find("Continue_S").GetComponent<VisibleText>().MainPlita = true;



                GameObject.Find("Continue_off").GetComponent<VisibleText>().enabled = false;



                GameObject.Find("Continue_off").GetComponent<MeshRenderer>().enabled = false;



            }else{

            

                GameObject.Find("Continue").GetComponent<VisibleCollider>().MainPlita = false;



                GameObject.Find("Continue").GetComponent<VisibleText>().MainPlita = false;



                GameObject.Find("Continue_S").GetComponent<VisibleText>().MainPlita = false;


            }


            // Moves the button text block to x 14 and z -179, keeping its current y.
            GameObject.Find("TextButtons").transform.position = new Vector3(14, GameObject.Find("TextButtons").transform.position.y, -179);


            GetComponent<Animator>().enabled = false;



            // Restores unit scale in x and y, which removes any offset left by the shaking.
            gameObject.transform.localScale  = new Vector3(1, 1, gameObject.transform.localScale.z);



        }


        if (Go){
            

            MyTime -= Time.deltaTime;


            #region Wobbling

            // From 96.6 down, each frame alternately adds and removes 0.005 on x and y, so the
            // slab shakes and is back at its size every second frame.
            if (MyTime <= 96.6){ // Время дрожания плиты перед падением

                if (!Trembling){



                    gameObject.transform.localScale = new Vector3(gameObject.transform.localScale.x+0.005f, gameObject.transform.localScale.y+0.005f, gameObject.transform.localScale.z);



                    Trembling = true;

                } else {

                    

                    gameObject.transform.localScale = new Vector3(gameObject.transform.localScale.x-0.005f, gameObject.transform.localScale.y-0.005f, gameObject.transform.localScale.z);



                    Trembling = false;


                }               
            }

            #endregion Wobbling





            // This runs on every frame from 97.2 down, until the block at 96 clears Go about 1.2
            // units later.
            if (MyTime <= 97.2f && PF){



                GameObject.Find("Logo").GetComponent<SpriteRenderer>().enabled = true;


                GetComponent<Animator>().enabled = true;

                

            }



            // Gives the same final setup as the key press path, reached by waiting instead.
            if (MyTime <= 96f && PF){ // Время показа кнопок для начала игры

                

                if (game_DB.LevelsOpen > 1){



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



                }


                GameObject.Find("TextButtons").transform.position = new Vector3(14, GameObject.Find("TextButtons").transform.position.y, -179);



                GetComponent<Animator>().enabled = false;



                gameObject.transform.localScale = new Vector3(1, 1, gameObject.transform.localScale.z);



                Go = false;




            }

            // Without PF, the sequence ends at 95.5. All three axes are reset to 1 only if the
            // shaking left x away from 1.
            if (MyTime <= 95.5f && !PF)
            {

                Go = false;




                if (gameObject.transform.localScale.x != 1)
                {


                    gameObject.transform.localScale = new Vector3(1, 1, 1);


                }




            }



        }



	}



}
