/*
 * Shakes this object vertically while GoTremblig is set, by adding and removing 0.001 on its y
 * scale in alternate frames. After about 0.2 seconds, when MyTime drops below 0.8, it stops,
 * resets MyTime and restores the object named Level to unit scale.
 */
using UnityEngine;







public class Trembling : MonoBehaviour {



    public bool GoTremblig;


    public bool Trem;

    public float MyTime = 1;



	void Start () {



	}



	void Update () {




        if (GoTremblig){



            MyTime -= Time.deltaTime;


            if (!Trem){

              

                gameObject.transform.localScale = new Vector3(gameObject.transform.localScale.x, gameObject.transform.localScale.y+0.001f, gameObject.transform.localScale.z);



                Trem = true;

            } else {

           


                gameObject.transform.localScale = new Vector3(gameObject.transform.localScale.x, gameObject.transform.localScale.y-0.001f, gameObject.transform.localScale.z);



                Trem = false;


            }
                



            // The scale of this object itself is not reset here. Run sets the camera scale back to
            // 1 before the next shake.
            if (MyTime < 0.8f) {  

                   
                GoTremblig = false;

                MyTime = 1;







                 if (GameObject.Find("Level")) {




                     GameObject.Find("Level").transform.localScale = new Vector3(1, 1, 1);



                 }




            }


        }




	}

}
