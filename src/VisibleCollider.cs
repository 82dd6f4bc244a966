/*
 * Hides this mesh during the intro. Afterwards it enables the BoxCollider2D only while this
 * object's MainPlita flag equals game_DB.MainPlita.
 */
using UnityEngine;

public class VisibleCollider : MonoBehaviour {

	Game_DB game_DB;
	public bool MainPlita;
	
	void Awake(){
		game_DB = GameObject.Find("Game_DB").GetComponent<Game_DB>();
		}
	
	void Start () {
	
	}
	
	void Update () {
		// The renderer is not re-enabled by this script, and during the intro the collider keeps
		// its current state.
		if(game_DB.StartIntro == true){
			gameObject.GetComponent<MeshRenderer>().enabled = false;
			}
		
		else{
			if(MainPlita == game_DB.MainPlita){
				gameObject.GetComponent<BoxCollider2D>().enabled = true;
				}
			if(MainPlita != game_DB.MainPlita){
				gameObject.GetComponent<BoxCollider2D>().enabled = false;
				}
			}
		
	}
}
