/*
 * Counts down one second of frame time after Start, then clears Go.
 */
using UnityEngine;

public class TimeForLevel : MonoBehaviour {



    public float MyTime;



    public bool Go;



    void Start () {



        MyTime =1;



        Go = true;



	}





	void Update () {



        if (Go){



            MyTime -= Time.deltaTime;



            if (MyTime < 0) {


                Go = false;



          }



        }




    }





}
