/*
 * Calls MyID.GivID every frame while enabled, and turns itself off once MyID.processCompleted is
 * false.
 */
using UnityEngine;

public class Upd_MyID : MonoBehaviour {



    MyID myID;



    void Awake () {



        myID = gameObject.GetComponent<MyID>();



    }




	void Start () {




	}





	void Update () {




	

        if (!myID.processCompleted)



            gameObject.GetComponent<Upd_MyID>().enabled = false;



        myID.GivID();



	}

}
