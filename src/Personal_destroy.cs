/*
 * Each frame shrinks this tile by Compression on both axes. Once its width reaches zero it clears
 * Antiradar on the tile 32 indices lower, then destroys itself.
 */
using UnityEngine;

public class Personal_destroy : MonoBehaviour {

	
	MyID myId;
	public float MyTimer = 1f; // Время для разрушения блока
	public float Compression = 0.1f; // Величина сжатия
	
	void Awake(){
	myId = gameObject.GetComponent<MyID>();
	}
	
	void Start () {
	
	}
	
	void Update () {
	MyTimer -= Time.deltaTime;
	// The shrink is per frame, not per second: from scale 1 at 0.1 per step it takes about ten
	// frames. Assigning a Vector2 sets the z scale to 0.
	transform.localScale = new Vector2(transform.localScale.x - Compression, transform.localScale.y - Compression);
	if(transform.localScale.x <= 0f){
		if(GameObject.Find("Terrain"+ (myId.Place[0] + myId.Coordinates[1]))){
			GameObject.Find("Terrain"+ (myId.Place[0] + myId.Coordinates[1])).GetComponent<MyID>().Antiradar = false;
			}
		
			Destroy(gameObject);}
	}
}
