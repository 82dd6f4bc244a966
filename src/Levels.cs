/*
 * Lets a level button start its level on left click, and switches its collider off while any
 * full-screen state in game_DB is active.
 */
using UnityEngine;

public class Levels : MonoBehaviour 
{
	private Game_DB game_DB;

	public Sprite Fon;
	public int NumLevel;
	public GameObject SpecialEffects;
	public string MusicName, SpecialEffectsName;

	private void Awake()
	{
		game_DB = GameObject.Find("Game_DB").GetComponent<Game_DB>();
	}

	private void OnMouseOver()
	{
		// Checked inside OnMouseOver, so the click only counts while the pointer is over this
		// object's collider.
		if (Input.GetKeyDown(KeyCode.Mouse0))
		{
			if (game_DB.SoundOn==1)
			{
				if (game_DB.Click_A==null)
				{
					game_DB.Click_A = Resources.Load("click_new") as AudioClip;
				}
				AudioSource.PlayClipAtPoint(game_DB.Click_A,transform.position);
			}
			GameObject.Find("Q_off_Yes").GetComponent<Yes_Questionnaire>().StartPosition = false;
			GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled = false;
			GameObject.Find("Main Camera").GetComponent<AudioSource>().clip = Resources.Load(MusicName) as AudioClip;
			GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled = true;
			// MusicName is loaded for both the camera and CreateLevel; a name with no matching
			// resource gives null in both places.
			game_DB.CreateLevel(NumLevel,Fon,Resources.Load(SpecialEffectsName) as GameObject,Resources.Load(MusicName) as AudioClip);

		}
	}

	void Start()
	{
	}

	void Update()
	{
		if (game_DB.MainPlita || game_DB.ScreenLoss || game_DB.StartIntro || game_DB.LastVideo || game_DB.GoTimeBetweenLevel)
		{
			gameObject.GetComponent<BoxCollider2D>().enabled = false;
		}
		else
		if ((!game_DB.MainPlita) || (!game_DB.LastVideo) || (!game_DB.StartIntro) || (!game_DB.ScreenLoss) || (!game_DB.GoTimeBetweenLevel))
		{
			// The button turns on only once LevelsOpen reaches its NumLevel, e.g. level 3 needs
			// LevelsOpen of 3 or more.
			if (game_DB.LevelsOpen>=NumLevel)
			{
				gameObject.GetComponent<BoxCollider2D>().enabled = true;
			}
		}
	}
}
