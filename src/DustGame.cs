using UnityEngine;

/// <summary>
/// A dust effect that counts down from 100. It plays its sound and particles once after 3.2
/// seconds, then destroys itself after 5 seconds.
/// </summary>
public class DustGame : MonoBehaviour
{
	public float mytime=100f;
	public bool mark;
	public AudioClip Fall_A;
	// Use this for initialization
	void Start()
	{
	}
	// Update is called once per frame
	void Update()
	{
		mytime-=Time.deltaTime;
		if(mytime<96.8f&&!mark)
		{
		if(GameObject.Find("Game_DB").GetComponent<Game_DB>().SoundOn==1)
		{
		AudioSource.PlayClipAtPoint(Fall_A,transform.position);
		}
		gameObject.GetComponent<ParticleSystem>().Play();
		mark=true;
		}
		// 99 - 4 = 95, which is 5 seconds after the start.
		if(mytime<=99f-4f)
		{
			Destroy(gameObject);
		}
	}
}
