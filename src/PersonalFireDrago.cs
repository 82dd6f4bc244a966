/*
 * Destroys its own game object once MyTime, 2 seconds by default, runs out.
 */
using UnityEngine;

public class PersonalFireDrago : MonoBehaviour {

	public float MyTime = 2f;
	
	void Start () {
	
	}
	
	void Update () {
	MyTime -= Time.deltaTime;
	if(MyTime <= 0f){
		Destroy(gameObject);
		}
	}
}
