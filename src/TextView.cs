/*
 * Five seconds after enabling (the timer falling from 100 below 95), moves TextP onto Text two
 * units lower on z and shifts TextButtons two units lower on z. It then puts plita at a fixed
 * point, resets the timer and disables itself.
 */
using UnityEngine;

public class TextView : MonoBehaviour {

	public float MyTimer = 100f;
	
	void Start () {
	
	}
	
	void Update () {
		MyTimer -= Time.deltaTime;
		if(MyTimer < 95f){
			
		GameObject.Find("TextP").transform.position = new Vector3(GameObject.Find("Text").transform.position.x,GameObject.Find("Text").transform.position.y,GameObject.Find("Text").transform.position.z - 2f);
		GameObject.Find("TextButtons").transform.position = new Vector3(GameObject.Find("TextButtons").transform.position.x,GameObject.Find("TextButtons").transform.position.y,GameObject.Find("TextButtons").transform.position.z - 2f);
		GameObject.Find("plita").transform.position = new Vector3(14f,-10.8f,-178f);
		MyTimer = 100f;
		gameObject.GetComponent<TextView>().enabled = false;
		}
	}
}
