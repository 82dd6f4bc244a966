/*
 * While Energy.GoEnergy is on, keeps this particle system just above and in front of the "Energy"
 * object, and picks its particle size from bands of Energy.EnergyTime.
 */
using UnityEngine;

public class ParticleForTime : MonoBehaviour {

	Energy energy;
	
	void Start () {
	
	}
	
	void Awake(){
		energy = GameObject.Find("Energy").GetComponent<Energy>();
		
	}
	
	void Update () {
		if(energy.GoEnergy){
		transform.position = new Vector3(GameObject.Find("Energy").transform.position.x,GameObject.Find("Energy").transform.position.y+0.07f,GameObject.Find("Energy").transform.position.z-0.01f);
		}
		
		// Bands share edges and are tested top-down, so 170 gives 0.08 and 165 gives 0.1. Values
		// between 175 and 180, or below 160, leave startSize unchanged.
		if(energy.EnergyTime >= 180){
			gameObject.GetComponent<ParticleSystem>().startSize = 0.05f;
			}
			
		else if((energy.EnergyTime <= 175) && (energy.EnergyTime >= 170)){
			gameObject.GetComponent<ParticleSystem>().startSize = 0.08f;
			}
		else if((energy.EnergyTime <= 170) && (energy.EnergyTime >= 165)){
			gameObject.GetComponent<ParticleSystem>().startSize = 0.1f;
			}
		else if((energy.EnergyTime <= 165) && (energy.EnergyTime >= 160)){
			gameObject.GetComponent<ParticleSystem>().startSize = 0.14f;
			}
		
	}
}
