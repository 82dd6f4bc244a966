/*
 * Once TimeGo is set, waits 0.2 seconds, plays TimeClip at this position, then resets and waits to
 * be set again.
 */
using UnityEngine;

public class MyTimer : MonoBehaviour {

	public float MyTim = 0.2f;
	public bool TimeGo;
	public AudioClip TimeClip;
	
	void Start () {
	
	}
	
	void Update () {
		if(TimeGo){
			MyTim -= Time.deltaTime;
			if(MyTim <= 0f){
				AudioSource.PlayClipAtPoint(TimeClip, transform.position);
				MyTim = 0.2f;
				TimeGo = false;
				}
			
			}
	}
}
