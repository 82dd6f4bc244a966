/*
 * Plays a timed intro in which an orb cracks and explodes and title text appears, then starts a
 * new game at level 1 when a key is pressed. While Game_DB.StartIntro is set, MyTime counts down
 * from 100 in seconds. Each threshold it passes fires one step, and a bool guards each step so it
 * runs once. Scene objects are looked up by name through GameObject.Find every time, so a renamed
 * object throws when its step runs. A reset block at the top puts the orb and the flags back after
 * a finished intro.
 */
using UnityEngine; 

public class Intro : MonoBehaviour 
{

	/// <summary>
	/// Found by name in Awake. It holds the intro flags, the progress and the sound settings shared
	/// with the rest of the game.
	/// </summary>
	private Game_DB game_DB;	
	/// <summary>
	/// Set once the title text is shown, and only then does a key press end the intro.
	/// </summary>
	public bool Go;
	public Sprite NormalOrb;
	public Sprite DemageOrb;
	public Sprite Energy;
	/// <summary>
	/// Orb, Diam0, Bah, Diam and GoText each mark one timeline step as done, so that step fires on
	/// a single frame.
	/// </summary>
	public bool Orb;
	public bool DelAllText;
	public bool Bah;
	public bool GoText;
	public bool PreesKey;
    public bool Diam0;
    public bool Diam;
    /// <summary>
    /// Seconds left on the intro clock, counting down from 100. Steps fire at 98, 95.1, 95, 94, 90
    /// and 88, which is 2 to 12 seconds in.
    /// </summary>
    public float MyTime = 100.0f;
    public float SecondTime = 100.0f;

    /// <summary>
    /// When left unset, the prefab and the three clips are loaded from Resources the first time
    /// they are needed.
    /// </summary>
    public GameObject BigBang;
    public AudioClip Vzruv;
    public AudioClip Tresk;
    public AudioClip Razlet;

	// Use this for initialization   
	void Awake() 
	{ 
       // Throws if no object named Game_DB exists or if it lacks the component.
       game_DB = GameObject.Find("Game_DB").GetComponent<Game_DB>(); 
	}
   
	// Update is called once per frame
	void Update() 
	{
        // Nothing here runs until StartIntro is set, not even the clock.
        if (game_DB.StartIntro)
        {
            // Reset path: the orb has exploded, since OrbDestroy is set at the 95 step, and a key
            // press has ended the intro. The scene is put back to its state before the explosion
            // and the cleared progress is saved.
            if (game_DB.OrbDestroy == 1 && game_DB.EndIntro)
            {
                game_DB.EndIntro = false;
                game_DB.OrbDestroy = 0;
                game_DB.PartOrb = 0;
                PlayerPrefs.SetInt("PartOrbD", game_DB.PartOrb);
                PlayerPrefs.SetInt("OrbDestroyD", game_DB.OrbDestroy);

                GameObject.Find("OrbPart1").GetComponent<PartOrb>().enabled = true;
                GameObject.Find("OrbPart2").GetComponent<PartOrb>().enabled = true;
                GameObject.Find("OrbPart3").GetComponent<PartOrb>().enabled = true;

                // Alpha copies OrbPart1's color with alpha 0, and that same value is written to
                // all three parts and to the last part, so they all take OrbPart1's tint while
                // hidden.
                Color alpha = GameObject.Find("OrbPart1").GetComponent<PartOrb>()._sprite.color;
                alpha.a = 0;
                GameObject.Find("OrbPart1").GetComponent<PartOrb>()._sprite.color = alpha;
                GameObject.Find("OrbPart1").GetComponent<PartOrb>().Go = false;
                GameObject.Find("OrbPart1").GetComponent<PartOrb>().MyTime = 100;

                GameObject.Find("OrbPart2").GetComponent<PartOrb>()._sprite.color = alpha;
                GameObject.Find("OrbPart2").GetComponent<PartOrb>().Go = false;
                GameObject.Find("OrbPart2").GetComponent<PartOrb>().MyTime = 100;

                GameObject.Find("OrbPart3").GetComponent<PartOrb>()._sprite.color = alpha;
                GameObject.Find("OrbPart3").GetComponent<PartOrb>().Go = false;
                GameObject.Find("OrbPart3").GetComponent<PartOrb>().MyTime = 100;

                GameObject.Find("OrbPartLast").GetComponent<LastPartOrb>()._sprite.color = alpha;
                GameObject.Find("OrbPartLast").GetComponent<LastPartOrb>().Go = false;
                GameObject.Find("OrbPartLast").GetComponent<LastPartOrb>().MyTime = 100;

                // The orb itself gets the same color fully opaque, and its PartOrb ends disabled.
                alpha.a = 1;

                GameObject.Find("Orb").GetComponent<PartOrb>().enabled = true;
                GameObject.Find("Orb").GetComponent<PartOrb>()._sprite.color = alpha;
                GameObject.Find("Orb").GetComponent<PartOrb>().Go = false;
                GameObject.Find("Orb").GetComponent<PartOrb>().MyTime = 100;
                GameObject.Find("Orb").GetComponent<PartOrb>().enabled = false;

                // The energy hum is unmuted only when sound is on, since it was muted at the crack
                // step.
                if (game_DB.SoundOn == 1)
                    GameObject.Find("OrbEnergy").GetComponent<AudioSource>().mute = false;

                GameObject.Find("Orb").GetComponent<SpriteRenderer>().sprite = NormalOrb;
                GameObject.Find("OrbEnergy").GetComponent<SpriteRenderer>().sprite = Energy;
                GameObject.Find("OrbEnergy").GetComponent<Animator>().enabled = true;

                // Clearing every once-only flag and resetting MyTime lets the timeline play again
                // from the start.
                DelAllText = false;

                Orb = false;
                Diam0 = false;
                Bah = false;
                Diam = false;

                GoText = false;
                Go = false;
                MyTime = 100.0f;

                game_DB.EndIntro = false;
            }

            MyTime -= Time.deltaTime;

            if (MyTime < 100 && !DelAllText)
                DelAllText = true;

            // Crack step, 2 seconds in: the crack sound plays, the energy hum is muted and the orb
            // shows the damaged sprite.
            if (MyTime < 98 && !Orb)
            {
                if (game_DB.SoundOn == 1)
                {
                    if (Tresk == null)
                        Tresk = (AudioClip)Resources.Load("tresk");

                    AudioSource.PlayClipAtPoint(Tresk, transform.position);
                }

                GameObject.Find("OrbEnergy").GetComponent<AudioSource>().mute = true;
                GameObject.Find("Orb").GetComponent<SpriteRenderer>().sprite = DemageOrb;

                GameObject.Find("Q_off_Yes").GetComponent<Yes_Questionnaire>().StartPosition = false;

                Orb = true;
            }


            // Thrower1 is enabled 0.1 seconds before the explosion, and the check at 90 disables
            // it again.
            if (MyTime < 95.1f && !Diam0)
            {
                GameObject.Find("Thrower1").GetComponent<Thrower>().enabled = true;
                Diam0 = true;
            }

            // Explosion step at 5 seconds: the particle prefab spawns at the orb's position with
            // this object's rotation, and the orb and its energy animation are blanked. OrbDestroy
            // is set so that a later key press takes the reset path.
            if (MyTime < 95 && !Bah)
            {
                if (game_DB.SoundOn == 1)
                {
                    if (Vzruv == null)
                        Vzruv = (AudioClip)Resources.Load("vzryv");

                    AudioSource.PlayClipAtPoint(Vzruv, transform.position);
                }

                if (BigBang == null)
                    BigBang = (GameObject)Resources.Load("BingBang");

                GameObject particleObj = Instantiate(BigBang, new Vector3(GameObject.Find("Orb").transform.position.x, GameObject.Find("Orb").transform.position.y, GameObject.Find("Orb").transform.position.z), transform.rotation) as GameObject;
                particleObj.name = "Big Bang";

                GameObject.Find("Orb").GetComponent<SpriteRenderer>().sprite = null;

                GameObject.Find("OrbEnergy").GetComponent<Animator>().enabled = false;
                GameObject.Find("OrbEnergy").GetComponent<SpriteRenderer>().sprite = null;

                game_DB.OrbDestroy = 1;

                Bah = true;

                // The slab's PlitaFall gets its timer set to 97.5 and its Trembling and PF flags
                // cleared before Go is raised.
                GameObject.Find("plita").GetComponent<PlitaFall>().MyTime = 97.5f;
                GameObject.Find("plita").GetComponent<PlitaFall>().Trembling = false;
                GameObject.Find("plita").GetComponent<PlitaFall>().PF = false;
                GameObject.Find("plita").GetComponent<PlitaFall>().Go = true;
            }


            if (MyTime < 94 && !Diam)
            {
                if (game_DB.SoundOn == 1)
                {
                    if (Razlet == null)
                        Razlet = (AudioClip)Resources.Load("crystal_fly");

                    AudioSource.PlayClipAtPoint(Razlet, transform.position);
                }
                Diam = true;
            }

            // This is guarded by the Thrower's own enabled state rather than a flag, so it
            // switches off once but still looks up the object on every frame after 90.
            if (MyTime < 90 && GameObject.Find("Thrower1").GetComponent<Thrower>().enabled)
            {
                GameObject.Find("Thrower1").GetComponent<Thrower>().enabled = false;
            }

            // Text step at 12 seconds: Language 0 and 1 pick two sets of text objects. Any other
            // value shows no text, yet Go is still set, so a key press still works.
            if (MyTime < 88 && !GoText)
            {
                if (game_DB.Language == 0)
                {
                    GameObject.Find("TextIntro").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("TextIntro_S").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("TextIntro").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("TextLogo").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("Pressanykey2").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("Pressanykey_S2").GetComponent<MeshRenderer>().enabled = true;
                }
                else if (game_DB.Language == 1)
                {
                    GameObject.Find("TextIntrorus").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("TextIntro_Srus").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("TextIntrorus").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("TextLogorus").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("Pressanykey2rus").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("Pressanykey_S2rus").GetComponent<MeshRenderer>().enabled = true;
                }

                Go = true;

                GoText = true;
            }


            // Input.anyKey is true while any key or mouse button is held, so the first such frame
            // after the text appears ends the intro.
            if (Go && Input.anyKey)
            {
                if (game_DB.Language == 0)
                {
                    GameObject.Find("TextIntro").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("TextIntro_S").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("TextIntro").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("TextLogo").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("Pressanykey2").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("Pressanykey_S2").GetComponent<MeshRenderer>().enabled = false;
                }
                else if (game_DB.Language == 1)
                {
                    GameObject.Find("TextIntrorus").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("TextIntro_Srus").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("TextIntrorus").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("TextLogorus").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("Pressanykey2rus").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("Pressanykey_S2rus").GetComponent<MeshRenderer>().enabled = false;
                }

                // EndIntro, together with the OrbDestroy set at the explosion, makes the next
                // frame run the reset block above while StartIntro stays set.
                game_DB.EndIntro = true;
                Go = false;
                MyTime = 100.0f;

                // The new game starts with zero score, 5 lives and only level 1 open, and these
                // values are written to PlayerPrefs so they persist across sessions.
                game_DB.HiScore = 0;
                game_DB.Life = 5;
                game_DB.LevelsOpen = 1;
                game_DB.NumLevel = 1;
                PlayerPrefs.SetInt("LevelsOpenD", game_DB.LevelsOpen);
                PlayerPrefs.SetInt("LifeD", game_DB.Life);
                PlayerPrefs.SetInt("HiScoreD", game_DB.HiScore);

                game_DB.ClosedLevel(8);
                game_DB.OpenLevel(1);

                if (game_DB.SoundOn == 1)
                {
                    if (game_DB.Click_A == null)
                        game_DB.Click_A = (AudioClip)Resources.Load("click_new");

                    AudioSource.PlayClipAtPoint(game_DB.Click_A, transform.position);
                }

                // The clip is swapped while the source is disabled. If the source plays on awake,
                // re-enabling it starts e1.
                GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled = false;
                GameObject.Find("Main Camera").GetComponent<AudioSource>().clip = (AudioClip)Resources.Load("e1");
                GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled = true;

                // Builds level 1 from the Level1 object's NumLevel and Fon, with the Landmine
                // prefab and the e1 clip loaded from Resources.
                game_DB.CreateLevel(GameObject.Find("Level1").GetComponent<Levels>().NumLevel, GameObject.Find("Level1").GetComponent<Levels>().Fon, (GameObject)Resources.Load("Landmine"), (AudioClip)Resources.Load("e1"));

                // Only z changes: the questionnaire keeps its x and y and is pushed to -1500.
                GameObject.Find("Questionnaire").transform.position = new Vector3(GameObject.Find("Questionnaire").transform.position.x, GameObject.Find("Questionnaire").transform.position.y, -1500.0f);
            }
        }
	}
}
