/*
 * Counts down from 100. Once below, it copies the level's GravaOne into this tile's Actions and
 * sets Go, then disables itself, but only if the neighbouring tile checked for the current
 * GravaOne exists.
 */
using UnityEngine;

public class PersonalActon : MonoBehaviour {

	public float MyTime;
	public bool Fall;
	public Vector3 MyVec;
	public string MyName;
	
	MyID myID;
	
	
	void Awake(){
	myID = gameObject.GetComponent<MyID>();
	}
	
	void Start () {
		MyTime = 100f;
	}
	
	
	void Update () {
	MyTime -= Time.deltaTime;
	if(MyTime < 100f){
		if(gameObject.GetComponent<Actions>().GravaOne){
			// With GravaOne set it looks for the tile 32 indices lower (Coordinates[1]), otherwise
			// 32 higher (Coordinates[5]); if that tile is absent it retries every frame.
			if(GameObject.Find("Terrain"+ (myID.Place[0] + myID.Coordinates[1]))){
				gameObject.GetComponent<Actions>().GravaOne = GameObject.Find("LevelCreate").GetComponent<LevelCreate>().GravaOne;
				
				gameObject.GetComponent<Actions>().Go = true;
				// Integer Random.Range excludes its maximum, so a re-enabled component waits an
				// extra 0 to 2 seconds (0 to 3 in the other branch); Start does not run again.
				MyTime = 100 + Random.Range(0,3);
				gameObject.GetComponent<PersonalActon>().enabled = false;
				}
			}
			else{
				if(GameObject.Find("Terrain"+ (myID.Place[0] + myID.Coordinates[5]))){
					gameObject.GetComponent<Actions>().GravaOne = GameObject.Find("LevelCreate").GetComponent<LevelCreate>().GravaOne;
					gameObject.GetComponent<Actions>().Go = true;
					MyTime = 100 + Random.Range(0,4);
					gameObject.GetComponent<PersonalActon>().enabled = false;
					}
				}
			}
	}
}
