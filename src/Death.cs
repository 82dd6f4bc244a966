/*
 * Plays out the player character's death once one of three public flags is set, checked each frame
 * in the order suicide, burned, ItRanOutOfTime. Each path halts the Energy countdown, renames this
 * object and plays its sounds; burning and timeout also attach an effect once. If no lives remain
 * and Game_DB's LocalCheet is off, the run ends by setting RealyDeathDrago and LastVideo;
 * otherwise a life is spent, DeathDrago is set and the Continue prompts appear. Every path then
 * resets the camera scale, enables both Press any key components and destroys this object, the
 * suicide path only after shrinking it away over several frames.
 */
using UnityEngine;

public class Death : MonoBehaviour
{
	/// <summary>
	/// Used only to attach the burning or timeout effect to this object.
	/// </summary>
	private ActionsDrago actionsDrago;
	/// <summary>
	/// Shared game state: lives, sound switch, cheat flag, and the death flags and TimeDeath this
	/// script writes.
	/// </summary>
	private Game_DB game_DB;
	private Actions actions;
	/// <summary>
	/// While true, Update shrinks the object a little each frame until its height reaches zero.
	/// </summary>
	public bool suicide;
	public bool burned;
	/// <summary>
	/// Keeps the burning or timeout effect from being attached more than once.
	/// </summary>
	public bool burned1;
	/// <summary>
	/// Energy sets this, and enables this component, when its bar reaches zero.
	/// </summary>
	public bool ItRanOutOfTime;

	/// <summary>
	/// Burning effect prefab; when left unassigned it is loaded from Resources under the name
	/// FireDrago at first use.
	/// </summary>
	public GameObject Bearn;
	public GameObject TimeOut;
	public AudioClip Bearn_A;
	public AudioClip Fire_A;
	public AudioClip TimeOut_A;
	public AudioClip Fall_A;
	public AudioClip FallOld_A;
	// Use this for initialization
	void Awake()
	{
		// GameObject.Find returns null when no object has that name, so a scene without Game_DB
		// fails here.
		game_DB=GameObject.Find("Game_DB").GetComponent<Game_DB>();
		actionsDrago=gameObject.GetComponent<ActionsDrago>();
		actions=gameObject.GetComponent<Actions>();
	}
	void Start()
	{
	}
	// Update is called once per frame
	void Update()
	{
		if(suicide)
		{
		// Disabling Energy stops its countdown, so the bar cannot raise ItRanOutOfTime while this
		// death plays out.
		GameObject.Find("Energy").GetComponent<Energy>().MyTime=184f;
		GameObject.Find("Energy").GetComponent<Energy>().EnergyTime=184f;
		GameObject.Find("Energy").GetComponent<Energy>().enabled=false;
		// Renaming to a single space means lookups by the object's earlier name stop finding it.
		name=" ";
		if(game_DB.Life>=1)
		{
		game_DB.DeathDrago=true;
		}
		game_DB.TimeDeath=3f;
		actions.Radar(0);
		// Height drops by 0.1 and the object moves down 0.05 each frame; from a height of 1 the
		// branch below is reached after about ten frames.
		gameObject.transform.localScale=new Vector2(transform.localScale.x,(transform.localScale.y-0.1f));
		gameObject.transform.Translate(new Vector2(0f,-0.05f));
			if(transform.localScale.y<=0f)
			{
				// No lives left and the cheat off: the run ends, so no life is taken and Continue
				// is not offered.
				if(game_DB.Life<1&&!game_DB.LocalCheet)
				{
				name=" ";
				if(game_DB.SoundOn==1)
				{
				AudioSource.PlayClipAtPoint(TimeOut_A,transform.position);
				}
				game_DB.RealyDeathDrago=true;
				GameObject.Find("Game_DB").GetComponent<Game_DB>().LastVideo=true;
				GameObject.Find("Energy").GetComponent<Energy>().MyTime=184f;
				GameObject.Find("Energy").GetComponent<Energy>().EnergyTime=184f;
				GameObject.Find("Energy").GetComponent<Energy>().enabled=false;
				if(GameObject.Find("CameraControl").transform.localScale.y!=1f)
				{
					GameObject.Find("CameraControl").transform.localScale=new Vector3(1f,1f,1f);
				}
				GameObject.Find("Press any key").GetComponent<Press_any_key>().enabled=true;
				GameObject.Find("Press any key_S").GetComponent<Press_any_key>().enabled=true;
				Destroy(gameObject);
				}
				else
				{
					if(game_DB.SoundOn==1)
					{
				AudioSource.PlayClipAtPoint(Fall_A,transform.position);
					}
					if(game_DB.SoundOn==1)
					{
				AudioSource.PlayClipAtPoint(FallOld_A,transform.position);
					}
				suicide=false;
				actions.Radar(0);
				// Example: Life 3 becomes 2; with LocalCheet on it is set back to 5, so lives
				// never run out.
				game_DB.Life--;
				if(game_DB.LocalCheet)
				{
					game_DB.Life=5;
				}
					if(game_DB.Life<0)
					{
						game_DB.Life=5;
						Debug.Log("GameOver");
					}
					game_DB.DeathDrago=true;
				GameObject.Find("Press any key").GetComponent<Press_any_key>().enabled=true;
				GameObject.Find("Press any key_S").GetComponent<Press_any_key>().enabled=true;
					// Only the life-spending paths show the Continue prompts; a final death shows
					// just Press any key.
					GameObject.Find("Continue").GetComponent<VisibleText>().MainPlita=true;
					GameObject.Find("Continue_S").GetComponent<VisibleText>().MainPlita=true;
					if(GameObject.Find("CameraControl").transform.localScale.y!=1f)
					{
						GameObject.Find("CameraControl").transform.localScale=new Vector3(1f,1f,1f);
					}
				GameObject.Find("Press any key").GetComponent<Press_any_key>().enabled=true;
				GameObject.Find("Press any key_S").GetComponent<Press_any_key>().enabled=true;
				Destroy(gameObject);
				}
			}
		}
			// Unlike suicide, burning finishes in the frame it is seen, with no shrinking.
			if(burned)
			{		
				Debug.Log(game_DB.Life);
			// Same split as the shrink: out of lives with the cheat off ends the run, otherwise a
			// life is spent.
			if(game_DB.Life<1&&!game_DB.LocalCheet)
				{
				if(!burned1)
				{
				burned1=true;
				if(Bearn==null)
				{
				Bearn=(GameObject)Resources.Load("FireDrago");
				}
				actionsDrago.AddSpecialEffects(Bearn);
				}
				name=" ";
				if(game_DB.SoundOn==1)
				{
				AudioSource.PlayClipAtPoint(Fire_A,transform.position);
				AudioSource.PlayClipAtPoint(Bearn_A,transform.position);
				}
				game_DB.TimeDeath=3f;
				game_DB.RealyDeathDrago=true;
				GameObject.Find("Game_DB").GetComponent<Game_DB>().LastVideo=true;
				GameObject.Find("Energy").GetComponent<Energy>().MyTime=184f;
				GameObject.Find("Energy").GetComponent<Energy>().EnergyTime=184f;
				GameObject.Find("Energy").GetComponent<Energy>().enabled=false;
				if(GameObject.Find("CameraControl").transform.localScale.y!=1f)
				{
					GameObject.Find("CameraControl").transform.localScale=new Vector3(1f,1f,1f);
				}
				GameObject.Find("Press any key").GetComponent<Press_any_key>().enabled=true;
				GameObject.Find("Press any key_S").GetComponent<Press_any_key>().enabled=true;
				Destroy(gameObject);
				}
				else
				{
				if(!burned1)
				{
				burned1=true;
				if(Bearn==null)
				{
				Bearn=(GameObject)Resources.Load("FireDrago");
				}
				actionsDrago.AddSpecialEffects(Bearn);
				}
				GameObject.Find("Energy").GetComponent<Energy>().MyTime=184f;
				GameObject.Find("Energy").GetComponent<Energy>().EnergyTime=184f;
				GameObject.Find("Energy").GetComponent<Energy>().enabled=false;
				name=" ";
				game_DB.DeathDrago=true;
				game_DB.TimeDeath=3f;
				if(game_DB.SoundOn==1)
				{
				AudioSource.PlayClipAtPoint(Fire_A,transform.position);
				AudioSource.PlayClipAtPoint(Bearn_A,transform.position);
				}
				actions.Radar(0);
				suicide=false;
				actions.Radar(0);
				game_DB.Life--;
				if(game_DB.LocalCheet)
				{
					game_DB.Life=5;
				}
					if(game_DB.Life<0)
					{
						game_DB.Life=5;
						Debug.Log("GameOver");
					}
					game_DB.DeathDrago=true;
					GameObject.Find("Continue").GetComponent<VisibleText>().MainPlita=true;
					GameObject.Find("Continue_S").GetComponent<VisibleText>().MainPlita=true;
					if(GameObject.Find("CameraControl").transform.localScale.y!=1f)
					{
						GameObject.Find("CameraControl").transform.localScale=new Vector3(1f,1f,1f);
					}
				GameObject.Find("Press any key").GetComponent<Press_any_key>().enabled=true;
				GameObject.Find("Press any key_S").GetComponent<Press_any_key>().enabled=true;
				Destroy(gameObject);
				}
			}
			// Mirrors burning but with the TimeOut effect and sound, a TimeDeath of 5 when a life
			// is spent, and no LocalCheet refill.
			if(ItRanOutOfTime)
			{
				if(game_DB.Life<1&&!game_DB.LocalCheet)
				{
					if(!burned1)
				{
				burned1=true;
				actionsDrago.AddSpecialEffects(TimeOut);
				}
				name=" ";
				if(game_DB.SoundOn==1)
				{
				AudioSource.PlayClipAtPoint(TimeOut_A,transform.position);
				}
				game_DB.TimeDeath=3f;
				game_DB.RealyDeathDrago=true;
				GameObject.Find("Game_DB").GetComponent<Game_DB>().LastVideo=true;
				GameObject.Find("Energy").GetComponent<Energy>().MyTime=184f;
				GameObject.Find("Energy").GetComponent<Energy>().EnergyTime=184f;
				GameObject.Find("Energy").GetComponent<Energy>().enabled=false;
				if(GameObject.Find("CameraControl").transform.localScale.y!=1f)
				{
					GameObject.Find("CameraControl").transform.localScale=new Vector3(1f,1f,1f);
				}
				GameObject.Find("Press any key").GetComponent<Press_any_key>().enabled=true;
				GameObject.Find("Press any key_S").GetComponent<Press_any_key>().enabled=true;
				Destroy(gameObject);
				}
				else
				{
				if(!burned1)
				{
				burned1=true;
				actionsDrago.AddSpecialEffects(TimeOut);
				}
				GameObject.Find("Energy").GetComponent<Energy>().MyTime=184f;
				GameObject.Find("Energy").GetComponent<Energy>().EnergyTime=184f;
				GameObject.Find("Energy").GetComponent<Energy>().enabled=false;
				name=" ";
				game_DB.DeathDrago=true;
				game_DB.TimeDeath=5f;
					if(game_DB.SoundOn==1)
					{
					AudioSource.PlayClipAtPoint(TimeOut_A,transform.position);
					}
					actions.Radar(0);
					suicide=false;
					actions.Radar(0);
					game_DB.Life--;
					// With the cheat on and Life already 0, the decrement gives -1, which is set
					// back to 5 here.
					if(game_DB.Life<0)
					{
						game_DB.Life=5;
						Debug.Log("GameOver");
					}
					game_DB.DeathDrago=true;
					// Also mutes the Energy warning sound, which Energy unmutes when its bar runs
					// low.
					GameObject.Find("Energy").GetComponent<AudioSource>().mute=true;
					GameObject.Find("Continue").GetComponent<VisibleText>().MainPlita=true;
					GameObject.Find("Continue_S").GetComponent<VisibleText>().MainPlita=true;
					if(GameObject.Find("CameraControl").transform.localScale.y!=1f)
					{
						GameObject.Find("CameraControl").transform.localScale=new Vector3(1f,1f,1f);
					}
				GameObject.Find("Press any key").GetComponent<Press_any_key>().enabled=true;
				GameObject.Find("Press any key_S").GetComponent<Press_any_key>().enabled=true;
					Destroy(gameObject);
				}
				}
	}
}
