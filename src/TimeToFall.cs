/*
 * Turns itself off about 0.1 seconds after MyTime is set to 100. Run restarts it that way.
 */
using UnityEngine;

public class TimeToFall : MonoBehaviour {






    public float MyTime = 100;

    void Start(){




    }





	void Update () {
        MyTime -= Time.deltaTime;

        if (MyTime <= 99.9f)

            gameObject.GetComponent<TimeToFall>().enabled = false;

	}

}
