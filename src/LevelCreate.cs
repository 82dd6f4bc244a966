/*
 * Runs a timed gravity-reversal phase and formats HUD text for score, lives and diamonds. While
 * Grava_on is set, Update plays the SoundGrava clip once, counts MyTime down and steps Grava_Time
 * by whole seconds into two labels. At zero it clears Grava_on and ReversFall and calls
 * StartMyGame, which restarts PersonalActon on Terrain objects. Every HUD object is looked up by
 * name on each use.
 */
using UnityEngine;

public class LevelCreate : MonoBehaviour
{
	public GameObject[] Prefs = new GameObject[0];

	public bool ReversFall;

	public bool GameCreate;

	public float MyTime = 99f;

	public string Creature;

	public int IDCreature;

	public GameObject[] AObjects;

	public int AS;

	public int A_Number;

	public string Almaz_fierst;

	public string Almaz_Now;

	public int Level;

	public int Score;

	public int Life;

	public bool Grava_on;

	private Game_DB game_DB;

	public int LastScore;

	public bool OpenGate;

	public AudioClip Grava_A;

	public bool GravaOne;

	public float Grava_Time = 99f;

	public bool ReverseGround;

	private void Awake()
	{
		game_DB = GameObject.Find("Game_DB").GetComponent<Game_DB>();
	}

	private void Start()
	{
	}

	private void Update()
	{
		// Clearing GravaOne while the phase is off lets the next phase start its sound again.
		if (!Grava_on)
		{
			GravaOne = false;
		}
		if (Grava_on)
		{
			// Gravity reverses whatever the sound setting; only the sound waits for SoundOn.
			if (game_DB.SoundOn != 1)
			{
				// Marking the sound as handled means switching sound on mid-phase will not start
				// it in this phase.
				GravaOne = true;
			}
			// GravaOne limits this block to the first frame of a phase.
			if (!GravaOne && game_DB.SoundOn == 1)
			{
				GravaOne = true;
				GameObject.Find("SoundGrava").GetComponent<AudioSource>().enabled = false;
				GameObject.Find("SoundGrava").GetComponent<AudioSource>().clip = Grava_A;
				GameObject.Find("SoundGrava").GetComponent<AudioSource>().enabled = true;
				GameObject.Find("SoundGrava").GetComponent<AudioSource>().mute = false;
			}
			if (!game_DB.StopGame)
			{
				MyTime -= Time.deltaTime;
			}
			// Grava_Time drops at most one per frame, once it exceeds MyTime by more than a
			// second; e.g. 99 and 97.9 give 98.
			if (Grava_Time - MyTime > 1f)
			{
				Grava_Time -= 1f;
				if (Grava_Time < 10f)
				{
					GameObject.Find("Grava_Text").GetComponent<TextMesh>().text = "0" + Grava_Time;
					GameObject.Find("Grava_Text_S").GetComponent<TextMesh>().text = "0" + Grava_Time;
				}
				else
				{
					GameObject.Find("Grava_Text").GetComponent<TextMesh>().text = "" + Grava_Time;
					GameObject.Find("Grava_Text_S").GetComponent<TextMesh>().text = "" + Grava_Time;
				}
			}
			// The exact comparison works while Grava_Time holds whole numbers, like its default
			// 99, since it only drops by 1.
			if (Grava_Time == 0f)
			{
				GameObject.Find("SoundGrava").GetComponent<AudioSource>().mute = true;
				GameObject.Find("Grava_Text").GetComponent<TextMesh>().text = "00";
				GameObject.Find("Grava_Text_S").GetComponent<TextMesh>().text = "00";
				Grava_on = false;
				ReversFall = false;
				StartMyGame();
			}
		}
	}

	/// <summary>
	/// Returns score padded to six digits, e.g. 42 gives 000042, and grants a life, up to 9, when
	/// stored Score is below 10000 and score is above it; 1000000 or more clamps Score to 999999.
	/// </summary>
	public string Scores(int score)
	{
		if (Score < 10000 && score > 10000 && Life < 9)
		{
			Life++;
			GameObject.Find("Life_Text").GetComponent<TextMesh>().text = ":" + Life;
			GameObject.Find("Life_Text_S").GetComponent<TextMesh>().text = ":" + Life;
		}
		if (score < 10)
		{
			return "00000" + score;
		}
		if (score < 100)
		{
			return "0000" + score;
		}
		if (score < 1000)
		{
			return "000" + score;
		}
		if (score < 10000)
		{
			return "00" + score;
		}
		if (score < 100000)
		{
			return "0" + score;
		}
		if (score < 1000000)
		{
			return "" + score;
		}
		Score = 999999;
		return "999999";
	}

	/// <summary>
	/// Counts Diamond-tagged objects as the total, resets the collected count and shows
	/// total:collected, e.g. 7 diamonds show 07:00.
	/// </summary>
	public void DataAlmaz()
	{
		AObjects = GameObject.FindGameObjectsWithTag("Diamond");
		AS = AObjects.Length;
		A_Number = 0;
		Almaz_fierst = "" + AS;
		Almaz_Now = "0" + A_Number;
		if (AS < 10)
		{
			Almaz_fierst = "0" + AS;
		}
		GameObject.Find("Diamond_Number").GetComponent<TextMesh>().text = Almaz_fierst + ":" + Almaz_Now;
		GameObject.Find("Diamond_Number_S").GetComponent<TextMesh>().text = Almaz_fierst + ":" + Almaz_Now;
	}

	/// <summary>
	/// Only pref 1 and 3 depend on lev; e.g. pref 3 gives 17 at lev 3 but 1 outside 2 to 4.
	/// Unlisted codes give 0.
	/// </summary>
	public int LevPref(int pref, int lev)
	{
		if (pref == 1)
		{
			if (lev == 2)
			{
				return 16;
			}
			if (lev == 3)
			{
				return 18;
			}
			if (lev == 4)
			{
				return 20;
			}
			return 3;
		}
		if (pref == 2)
		{
			return 13;
		}
		if (pref == 3)
		{
			if (lev == 2)
			{
				return 15;
			}
			if (lev == 3)
			{
				return 17;
			}
			if (lev == 4)
			{
				return 19;
			}
			return 1;
		}
		if (pref == 4)
		{
			return 5;
		}
		if (pref == 5)
		{
			return 4;
		}
		if (pref == 6)
		{
			return 7;
		}
		if (pref == 7)
		{
			return 9;
		}
		if (pref == 8)
		{
			return 2;
		}
		if (pref == 9)
		{
			return 10;
		}
		if (pref == 10)
		{
			return 8;
		}
		if (pref == 12)
		{
			return 11;
		}
		if (pref == 13)
		{
			return 12;
		}
		if (pref == 15)
		{
			return 14;
		}
		if (pref == 16)
		{
			return 6;
		}
		return 0;
	}

	public void StartMyGame()
	{
		// Terrain objects are found by name from Terrain1 to Terrain704, skipping gaps.
		for (int i = 1; i <= 704; i++)
		{
			if (!GameObject.Find("Terrain" + i))
			{
				continue;
			}
			if (GameObject.Find("Terrain" + i).GetComponent<MyID>().Mark[0] == 1 || GameObject.Find("Terrain" + i).GetComponent<MyID>().Mark[0] == 3 || GameObject.Find("Terrain" + i).GetComponent<MyID>().Mark[0] == 6 || GameObject.Find("Terrain" + i).GetComponent<MyID>().Mark[0] == 8 || GameObject.Find("Terrain" + i).GetComponent<MyID>().Mark[0] == 9 || GameObject.Find("Terrain" + i).GetComponent<MyID>().Mark[0] == 12 || GameObject.Find("Terrain" + i).GetComponent<MyID>().Mark[0] == 13 || GameObject.Find("Terrain" + i).GetComponent<MyID>().Mark[0] == 14)
			{
				continue;
			}
			if (GameObject.Find("Terrain" + i).GetComponent<PersonalActon>())
			{
				// A disabled PersonalActon is enabled with Fall set; an enabled one is cycled off
				// and on with MyTime 102.
				if (!GameObject.Find("Terrain" + i).GetComponent<PersonalActon>().enabled)
				{
					GameObject.Find("Terrain" + i).GetComponent<PersonalActon>().enabled = true;
					GameObject.Find("Terrain" + i).GetComponent<PersonalActon>().Fall = true;
					GameObject.Find("Terrain" + i).GetComponent<PersonalActon>().MyName = "111";
					continue;
				}
				GameObject.Find("Terrain" + i).GetComponent<PersonalActon>().enabled = false;
				GameObject.Find("Terrain" + i).GetComponent<PersonalActon>().MyTime = 102f;
				GameObject.Find("Terrain" + i).GetComponent<PersonalActon>().enabled = true;
				GameObject.Find("Terrain" + i).GetComponent<PersonalActon>().MyName = "111";
			}
		}
	}
}
