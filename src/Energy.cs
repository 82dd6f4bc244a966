/*
 * Drives a horizontal bar in one of two modes picked by public flags. With GoEnergy set it is a
 * 184-second countdown: MyTime drops with frame time unless LocalCheet is on, the bar shrinks one
 * step whenever MyTime falls below EnergyTime, the sprite pulses with a warning sound once
 * EnergyTime reaches 23, and at zero the Drago-tagged object's Death component is told time ran
 * out. With TheScoring set the leftover bar is drained into LevelCreate's score; once empty it
 * either flags the final win or saves progress, unlocks the next level, hands out orb parts and
 * calls BetweenLevel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Energy : MonoBehaviour
{
	public bool GoEnergy;
	private Game_DB game_DB;
	public float MyTime;
	public float EnergyTime;
	/// <summary>
	/// Direction of the warning pulse: false while alpha falls, true while it rises; See holds the
	/// current alpha.
	/// </summary>
	public bool Up;
	public bool TheScoring;

	public float TimeToChange=10f;
	public float Speed=1f;
	public float See=1f;
	public SpriteRenderer _sprite;
	void Start()
	{
		MyTime=184f;
		EnergyTime=184f;
	}
	void Awake()
	{
		game_DB=GameObject.Find("Game_DB").GetComponent<Game_DB>();
	}
	void Update()
	{
		if(TheScoring)
		{
			if(!game_DB.StopGame)
			{
				// Each unpaused frame takes 0.06 off the x scale, moves left half that and adds
				// one point, so a bar of x scale 6 yields about 100 points.
				transform.localScale=new Vector3(transform.localScale.x-0.06f,transform.localScale.y,transform.localScale.z);
				transform.Translate(new Vector2(0.03f*-1,0f));
				GameObject.Find("LevelCreate").GetComponent<LevelCreate>().Score++;
				GameObject.Find("Score_Text").GetComponent<TextMesh>().text=GameObject.Find("LevelCreate").GetComponent<LevelCreate>().Scores(GameObject.Find("LevelCreate").GetComponent<LevelCreate>().Score);
				GameObject.Find("Score_Text_S").GetComponent<TextMesh>().text=GameObject.Find("LevelCreate").GetComponent<LevelCreate>().Scores(GameObject.Find("LevelCreate").GetComponent<LevelCreate>().Score);
			}
			if(transform.localScale.x<=0f)
			{
				// Clearing level 8 with exactly 8 levels open counts as the win, with no saving or
				// unlocking.
				if(game_DB.NowLevel==8&&game_DB.LevelsOpen==8)
				{
					TheScoring=false;
					game_DB.TimeDeath=-1;
					game_DB.DragoWin=true;
					game_DB.HiScore=GameObject.Find("LevelCreate").GetComponent<LevelCreate>().Score;
				}
				else
				{
						// Captured before the unlock below, so the orb-part choice further down
						// uses the count from before this level was cleared.
						int levelsOpenBefore=game_DB.LevelsOpen;
				TheScoring=false;
				GameObject.Find("Energy").GetComponent<AudioSource>().mute=true;
				game_DB.HiScore=GameObject.Find("LevelCreate").GetComponent<LevelCreate>().Score;
				game_DB.Life=GameObject.Find("LevelCreate").GetComponent<LevelCreate>().Life;
				GameObject.Find("panel_levels").transform.position=game_DB.Panel;
				GameObject.Find("CameraControl").transform.position=game_DB.CameraControl;
				GameObject.Find("plita").transform.position=new Vector3(14f,-10.81f,-14f);
				// Only on the first clear, while just one level is open: shows Continue and saves
				// the orb counters.
				if(game_DB.NowLevel+1>=2&&game_DB.LevelsOpen==1)
					{
				GameObject.Find("Continue").GetComponent<VisibleCollider>().MainPlita=true;
				GameObject.Find("Continue").GetComponent<VisibleText>().MainPlita=true;
				GameObject.Find("Continue_S").GetComponent<VisibleText>().MainPlita=true;
						PlayerPrefs.SetInt("OrbDestroyD",game_DB.OrbDestroy);
						PlayerPrefs.SetInt("PartOrbD",game_DB.PartOrb);
					}
				// Example: clearing level 3 with 3 open gives 3 < 4, so 4 levels open; replaying
				// level 1 with 3 open changes nothing.
				if(game_DB.LevelsOpen<game_DB.NowLevel+1&&game_DB.LevelsOpen<=8)
				{
					game_DB.LevelsOpen++;
					PlayerPrefs.SetInt("LevelsOpenD",game_DB.LevelsOpen);
				}
					PlayerPrefs.SetInt("LevelsOpenD",game_DB.LevelsOpen);
				PlayerPrefs.SetInt("LifeD",game_DB.Life);
				PlayerPrefs.SetInt("HiScoreD",game_DB.HiScore);
				if(GameObject.Find("Level"+(game_DB.LevelsOpen)+"m"))
				{
				GameObject.Find("Level"+(game_DB.LevelsOpen)+"m").GetComponent<MeshRenderer>().enabled=false;
				GameObject.Find("Level"+(game_DB.LevelsOpen)).GetComponent<MeshRenderer>().enabled=true;
				GameObject.Find("Level"+(game_DB.LevelsOpen)).GetComponent<BoxCollider2D>().enabled=true;
				GameObject.Find("Level"+(game_DB.LevelsOpen)+"_S").GetComponent<MeshRenderer>().enabled=true;
				}
				else
				{
				}
					// Having 8, 16 or 24 levels open before this clear awards orb part 1, 2 or 3;
					// at 32 the whole orb gets its DemageOrb sprite at alpha 0 and is started.
					if(levelsOpenBefore==8)
					{
						game_DB.PartOrbVisible=true;
						game_DB.PartOrb=1;
						PlayerPrefs.SetInt("PartOrbD",game_DB.PartOrb);
						GameObject.Find("OrbPart1").GetComponent<PartOrb>().Go=true;
						GameObject.Find("OrbPart1").GetComponent<PartOrb>().ClearPlita();
					}
					else if(levelsOpenBefore==16)
					{
						game_DB.PartOrbVisible=true;
						game_DB.PartOrb=2;
						PlayerPrefs.SetInt("PartOrbD",game_DB.PartOrb);
						GameObject.Find("OrbPart2").GetComponent<PartOrb>().Go=true;
						GameObject.Find("OrbPart2").GetComponent<PartOrb>().ClearPlita();
					}
					else if(levelsOpenBefore==24)
					{
						game_DB.PartOrbVisible=true;
						game_DB.PartOrb=3;
						PlayerPrefs.SetInt("PartOrbD",game_DB.PartOrb);
						GameObject.Find("OrbPart3").GetComponent<PartOrb>().Go=true;
						GameObject.Find("OrbPart3").GetComponent<PartOrb>().ClearPlita();
					}
					else if(levelsOpenBefore==32)
					{
						GameObject.Find("Orb").GetComponent<SpriteRenderer>().sprite=GameObject.Find("Game_DB").GetComponent<Intro>().DemageOrb;
						Color cola= GameObject.Find("Orb").GetComponent<PartOrb>()._sprite.color;
						cola.a=0f;
						GameObject.Find("Orb").GetComponent<PartOrb>()._sprite.color=cola;
						GameObject.Find("Orb").GetComponent<PartOrb>().Go=true;
					}
					else
					{
					}
					game_DB.BetweenLevel();
				GameObject.Find("plita").transform.position=new Vector3(14f,-10.81f,-170f);
				Destroy(GameObject.Find("specialEffects"));
				Destroy(GameObject.Find("Level"));
				}
			}
		}
		if(GoEnergy)
		{
			// Low-energy warning: from EnergyTime 23 down the sound is unmuted and the alpha
			// swings by 0.1 per frame, otherwise the bar stays fully opaque and muted.
			if(EnergyTime<=23f)
			{
				if(game_DB.SoundOn==1)
				{
				gameObject.GetComponent<AudioSource>().mute=false;
				}
				Color colo=_sprite.color;
				if(!Up)
				{
					TimeToChange-=Time.deltaTime;
					See-=0.1f;
					colo.a=See;
					_sprite.color=colo;
					if(See<=0.1)
					{
						Up=true;
					}
				}
				else
				{
					MyTime+=Time.deltaTime;
					See+=0.1f;
					colo.a=See;
					_sprite.color=colo;
					if(See>=0.9)
					{
						Up=false;
					}
				}
			}
			else
			{
				if(game_DB.SoundOn==1)
				{
				gameObject.GetComponent<AudioSource>().mute=true;
				}
				Color colo=_sprite.color;
				colo.a=1;
				_sprite.color=colo;
			}
			if(!GameObject.Find("Game_DB").GetComponent<Game_DB>().StopGame)
			{
				if(!game_DB.LocalCheet)
				{
				MyTime-=Time.deltaTime;
				}
				if(MyTime<EnergyTime)
				{
					EnergyTime-=0.1f;
					transform.localScale=new Vector3(transform.localScale.x-0.01032609f,transform.localScale.y,transform.localScale.z);
					transform.Translate(new Vector2(-0.00516305f,0f));
					if(EnergyTime<=0f)
					{
					// Resetting EnergyTime and disabling this component keeps the timeout from
					// firing again.
					EnergyTime=184f;
						if(GameObject.FindGameObjectWithTag("Drago"))
						{
					GameObject.FindGameObjectWithTag("Drago").GetComponent<Death>().enabled=true;
					GameObject.FindGameObjectWithTag("Drago").GetComponent<Death>().ItRanOutOfTime=true;
						}
					gameObject.GetComponent<Energy>().enabled=false;
					}
				}
			}
		}
	}
}
