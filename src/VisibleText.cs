/*
 * Hides this mesh during the intro. Afterwards it shows the mesh only while this object's
 * MainPlita flag equals game_DB.MainPlita.
 */
using UnityEngine;

public class VisibleText : MonoBehaviour {

	Game_DB game_DB;
	public bool MainPlita;
	
	void Awake(){
		game_DB = GameObject.Find("Game_DB").GetComponent<Game_DB>();
		}
	
	void Start () {
	
	}
	
	void Update () {
		if(game_DB.StartIntro == true){
			gameObject.GetComponent<MeshRenderer>().enabled = false;
			}
		
		else{
			// Checked every frame, so flipping game_DB.MainPlita changes visibility on the next
			// Update.
			if(MainPlita == game_DB.MainPlita){
				gameObject.GetComponent<MeshRenderer>().enabled = true;
				}
			if(MainPlita != game_DB.MainPlita){
				gameObject.GetComponent<MeshRenderer>().enabled = false;
				}
			}
		
	}
}
