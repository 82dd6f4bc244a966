using UnityEngine;

public class Perehod : MonoBehaviour {

	public float MyTime = 100f;
	
	// Скрипт присваивается объекту , который ждет время прежде чем начать произодить смену на следующую игру
	
	
	void Start () {
	
	}
	
	/// <summary>
	/// Loads Scena1 about two seconds after this object becomes active.
	/// </summary>
	void Update () {
	MyTime -= Time.deltaTime;
	if(MyTime < 98f){	
		
		Application.LoadLevel("Scena1");
		}
	}
}
