/*
 * Each frame mutes or unmutes and pans this object's AudioSource by where the object tagged
 * "Drago" sits relative to it. Nothing changes unless Drago exists and lies within 3 units on both
 * axes. Inside that box, four zones are tested in order: above, below, right, left. The first zone
 * that matches sets the pan and returns. Inside the box but outside every zone the source is
 * muted; outside the box it keeps whatever state it last had.
 */
using UnityEngine;

public class MySound : MonoBehaviour {

	/// <summary>
	/// Fetched in Awake from the object named "Game_DB"; its SoundOn must equal 1 for a zone to
	/// unmute the source.
	/// </summary>
	Game_DB game_DB;
	/// <summary>
	/// YYY is set for the vertical zones (above or below) and XXX for the side zones; both are
	/// cleared when the source is muted.
	/// </summary>
	public bool YYY , XXX;
	
	void Start () {
	
	}
	
	void Awake(){
	game_DB = GameObject.Find("Game_DB").GetComponent<Game_DB>();
	}
	
	void Update () {
		
		if(GameObject.FindGameObjectWithTag("Drago")){
		
			if(Mathf.Abs(GameObject.FindGameObjectWithTag("Drago").transform.position.x - transform.position.x) < 3f){
				if(Mathf.Abs(GameObject.FindGameObjectWithTag("Drago").transform.position.y - transform.position.y) < 3f){ 
					// Zone above: dy in [0, 1] with dx strictly inside (-1, 1). Zones overlap at
					// their edges, so order decides; for example dx = 0.5, dy = 0 takes this
					// branch, not the right-side one.
					if(GameObject.FindGameObjectWithTag("Drago").transform.position.y - transform.position.y <= 1f){
						if(GameObject.FindGameObjectWithTag("Drago").transform.position.y - transform.position.y >= 0f){
							if(GameObject.FindGameObjectWithTag("Drago").transform.position.x - transform.position.x < 1f){
								if(GameObject.FindGameObjectWithTag("Drago").transform.position.x - transform.position.x > -1f){
									if(game_DB.SoundOn == 1f){
										YYY = true;
										XXX = false;
										gameObject.GetComponent<AudioSource>().panStereo = 0f;
										gameObject.GetComponent<AudioSource>().mute = false;
									}
									// Returns even when SoundOn is not 1, so a matching zone
									// leaves the source as it was instead of muting it.
									return;
								}
							}
						}
					}
					if(GameObject.FindGameObjectWithTag("Drago").transform.position.y - transform.position.y >= -1f){
						if(GameObject.FindGameObjectWithTag("Drago").transform.position.y - transform.position.y <= 0f){
							if(GameObject.FindGameObjectWithTag("Drago").transform.position.x - transform.position.x < 1f){
								if(GameObject.FindGameObjectWithTag("Drago").transform.position.x - transform.position.x > -1f){
									if(game_DB.SoundOn == 1f){
										YYY = true;
										XXX = false;
										gameObject.GetComponent<AudioSource>().panStereo = 0f;
										gameObject.GetComponent<AudioSource>().mute = false;
									}
									return;
								}
							}
						}
					}
					// Side zones allow a taller band, |dy| < 2. Drago at dx = 0.5, dy = 1.5 fails
					// both vertical zones (dy > 1) and lands here.
					if(GameObject.FindGameObjectWithTag("Drago").transform.position.x - transform.position.x <= 1f){
						if(GameObject.FindGameObjectWithTag("Drago").transform.position.x - transform.position.x >= 0f){
							if(GameObject.FindGameObjectWithTag("Drago").transform.position.y - transform.position.y < 2f){
								if(GameObject.FindGameObjectWithTag("Drago").transform.position.y - transform.position.y > -2f){
									if(game_DB.SoundOn == 1f){
										YYY = false;
										XXX = true;
										// Drago on the right (dx >= 0) gives pan -1; the left-side
										// zone below gives +1.
										gameObject.GetComponent<AudioSource>().panStereo = -1f;
										gameObject.GetComponent<AudioSource>().mute = false;
									}
									return;
								}
							}
						}
					}
					if(GameObject.FindGameObjectWithTag("Drago").transform.position.x - transform.position.x >= -1f){
						if(GameObject.FindGameObjectWithTag("Drago").transform.position.x - transform.position.x <= 0f){
							if(GameObject.FindGameObjectWithTag("Drago").transform.position.y - transform.position.y < 2f){
								if(GameObject.FindGameObjectWithTag("Drago").transform.position.y - transform.position.y > -2f){
									if(game_DB.SoundOn == 1f){
										YYY = false;
										XXX = true;
										gameObject.GetComponent<AudioSource>().panStereo = 1f;
										gameObject.GetComponent<AudioSource>().mute = false;
									}
									return;
								}
							}
						}
					}
					// Reached only inside the 3-unit box; for example dx = 2, dy = 0 misses every
					// zone and mutes the source.
					YYY = false;
					XXX = false;
					gameObject.GetComponent<AudioSource>().panStereo = 0f;
					gameObject.GetComponent<AudioSource>().mute = true;
				}
			}
		}
	}
}
