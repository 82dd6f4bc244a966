/*
 * Plays a scripted intro as a countdown: MyTime falls from 105 by frame time, and each step fires
 * once when the clock passes its threshold, guarded by its own bool flag. The steps dim the
 * screen, crack and then blow up the orb, briefly run a thrower and start PlitaFall. A key press
 * while Go is set ends the intro, resets saved progress and builds level 1.
 */
using UnityEngine;

public class Intro2 : MonoBehaviour 
{
	private Game_DB game_DB;

	public float MyTime = 105.0f;
	public float SecondTime = 100.0f;

	public bool  Go;
	public Sprite NormalOrb, DemageOrb, Energy;
	public bool Orb, DelAllText, Bah;
	public GameObject BigBang;

	public bool GoText, PreesKey, Diam0, Diam, DarkNew;

	public AudioClip Vzruv, Tresk, Razlet;

	private void Awake()
	{
		// Looked up once; Update relies on game_DB for sound, language and progress, so a scene
		// without a Game_DB object fails here.
		game_DB = GameObject.Find("Game_DB").GetComponent<Game_DB>();
	}
	
	void Update ()
	{
        MyTime -= Time.deltaTime;

        if (MyTime<105.0f && DarkNew==false)
        {
            GameObject.Find("Dark").GetComponent<DarkNew>().Go = true;
            GameObject.Find("OrbEnergy" ).GetComponent<AudioSource>().mute= false;
            DarkNew = true;
        }

		if (MyTime<100.0f && DelAllText==false)
		{
			DelAllText = true;
		}
	
		// Mutes the energy loop unmuted at 105 and shows the damaged orb; the crack sound plays
		// only when SoundOn is 1.
		if (MyTime<98.0f && Orb==false)
		{
			if (game_DB.SoundOn==1)
			    AudioSource.PlayClipAtPoint(Tresk,transform.position);
            GameObject.Find("OrbEnergy").GetComponent<AudioSource>().mute = true;
			GameObject.Find("Orb").GetComponent<SpriteRenderer>().sprite = DemageOrb;
			Debug.Log("Orb");
			Orb = true;
		}

		// Thrower1 runs from 95.1 until it is switched off below 90, about 4.9 seconds of play
		// time.
		if (MyTime<95.1f && Diam0==false)
		{
			GameObject.Find("Thrower1").GetComponent<Thrower>().enabled = true;
			Diam0 = true;
		}
		
		if (MyTime<95.0f && Bah==false)
		{
			if (game_DB.SoundOn==1)
				AudioSource.PlayClipAtPoint(Vzruv,transform.position);

			// The explosion spawns at the Orb's position; then the Orb and OrbEnergy sprites are
			// cleared and OrbDestroy is set to 1 in game_DB.
			GameObject Exp_A = Instantiate(BigBang, new Vector3(GameObject.Find("Orb").transform.position.x,GameObject.Find("Orb").transform.position.y,GameObject.Find("Orb").transform.position.z), transform.rotation) as GameObject;
			Exp_A.name= "Big Bang";
			GameObject.Find("Orb").GetComponent<SpriteRenderer>().sprite = null;
			GameObject.Find("OrbEnergy").GetComponent<Animator>().enabled = false;
			GameObject.Find("OrbEnergy").GetComponent<SpriteRenderer>().sprite = null;
			game_DB.OrbDestroy = 1;
			Bah = true;

            // Re-arms PlitaFall with its clock at 97.5 and Trembling and PF cleared before setting
            // Go.
            GameObject.Find ("plita").GetComponent<PlitaFall>().MyTime = 97.5f;
            GameObject.Find("plita").GetComponent<PlitaFall>().Trembling = false;
            GameObject.Find("plita").GetComponent<PlitaFall>().PF = false;
            GameObject.Find("plita").GetComponent<PlitaFall>().Go = true;

		}

        if (MyTime < 94.0f && Diam == false)
        {
            if (game_DB.SoundOn == 1)
                AudioSource.PlayClipAtPoint(Razlet, transform.position);

            Diam = true;
        }

		if (MyTime<90.0f && GameObject.Find("Thrower1").GetComponent<Thrower>().enabled)
		{
			GameObject.Find("Thrower1").GetComponent<Thrower>().enabled = false;
		}

        if (MyTime < 88.0f && GoText == false)
        {
            GameObject.Find("Dark").GetComponent<Dark>().Go = true;
            GoText = true;
        }


		// Input.anyKey is true while any key or mouse button is held, so this runs on the first
		// frame Go and a press overlap; clearing Go stops it repeating.
		if (Go && Input.anyKey)
		{
			// Only languages 0 and 1 have text to hide; any other value leaves the intro text
			// visible while the rest still runs.
			if (game_DB.Language==0)
			{

				GameObject.Find("TextIntro").GetComponent<MeshRenderer>().enabled = false;
				GameObject.Find("TextIntro_S").GetComponent<MeshRenderer>().enabled = false;
				GameObject.Find("TextIntro").GetComponent<MeshRenderer>().enabled = false;
				GameObject.Find("TextLogo").GetComponent<MeshRenderer>().enabled = false;
				GameObject.Find("Pressanykey2").GetComponent<MeshRenderer>().enabled = false;
				GameObject.Find("Pressanykey_S2").GetComponent<MeshRenderer>().enabled = false;
			}
			else
			if (game_DB.Language==1)
			{
				GameObject.Find("TextIntrorus").GetComponent<MeshRenderer>().enabled = false;
				GameObject.Find("TextIntro_Srus").GetComponent<MeshRenderer>().enabled = false;
				GameObject.Find("TextIntrorus").GetComponent<MeshRenderer>().enabled = false;
				GameObject.Find("TextLogorus").GetComponent<MeshRenderer>().enabled = false;
				GameObject.Find("Pressanykey2rus").GetComponent<MeshRenderer>().enabled = false;
				GameObject.Find("Pressanykey_S2rus").GetComponent<MeshRenderer>().enabled = false;
			}

			game_DB.EndIntro = true;
			Go = false;
			// Rewinds the clock to 100: steps already flagged stay done, and any not yet fired
			// still wait for their thresholds.
			MyTime = 100.0f;

            game_DB.HiScore = 0;
            game_DB.Life = 5;
            game_DB.LevelsOpen = 1;
            game_DB.NumLevel = 1;

            // Progress is reset and written straight to PlayerPrefs, so starting here overwrites
            // saved levels, lives and score; NumLevel is not saved.
            PlayerPrefs.SetInt("LevelsOpenD", game_DB.LevelsOpen);
            PlayerPrefs.SetInt("LifeD", game_DB.Life);
            PlayerPrefs.SetInt("HiScoreD", game_DB.HiScore);

			game_DB.ClosedLevel(32);
			game_DB.OpenLevel(1);

			if (game_DB.SoundOn==1)
			{
				if (game_DB.Click_A==null)
				{
					game_DB.Click_A = Resources.Load("click_new") as AudioClip;
				}
				AudioSource.PlayClipAtPoint(game_DB.Click_A,transform.position);
			}
			GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled = false;
			GameObject.Find("Main Camera").GetComponent<AudioSource>().clip = Resources.Load("e1") as AudioClip;
			GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled = true;
			// Builds level 1 the way a level click in Levels does, but with fixed Landmine and e1
			// resources instead of names stored on the level.
			game_DB.CreateLevel(GameObject.Find("Level1").GetComponent<Levels>().NumLevel,
			                    GameObject.Find("Level1").GetComponent<Levels>().Fon,
			                    Resources.Load("Landmine")  as GameObject,
			                    Resources.Load("e1")  as AudioClip
                                                          );
			GameObject.Find ("Questionnaire").transform.position = new Vector3(GameObject.Find ("Questionnaire").transform.position.x,GameObject.Find ("Questionnaire").transform.position.y,-1500.0f);
		}
	}
}
