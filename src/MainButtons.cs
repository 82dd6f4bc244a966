/*
 * Runs the clickable text items of the main menu and the Creators screen, dispatching on each
 * item's GameObject name. Every instance caches the scene's Game_DB component in Awake, then reads
 * and writes its shared flags (MainPlita, StartIntro, ExitGame, StartANewGame, SoundOn, MusicOn,
 * Language, LevelsOpen) from mouse callbacks. A left click while hovering plays the click sound
 * and runs the branch for this object's name. Sound, music and language choices are saved to
 * PlayerPrefs, and each label, collider and nearby object is rewritten or shifted to fit the new
 * text. The Creators branch swaps the menu for credits text, and Update restores the menu after a
 * short delay and any key.
 */
using UnityEngine;

public class MainButtons : MonoBehaviour {
	/// <summary>
	/// Shared game state found in Awake; every handler below dereferences it, so a scene without a
	/// "Game_DB" object makes the first mouse event throw.
	/// </summary>
	Game_DB game_DB;
	/// <summary>
	/// Set only by the "Creators" click branch and cleared by Update when the credits close; while
	/// true, Update runs the countdown and the close check.
	/// </summary>
	public bool Creators;
	/// <summary>
	/// Countdown used as a delay on the credits screen: it starts at 100, Update lowers it while it
	/// is above 98, and it is reset to 100 on close, so the delay is about two seconds of game
	/// time.
	/// </summary>
	public float MyTime=100;

	/// <summary>
	/// Awake runs before any mouse callback or Update on this component, so game_DB is set before
	/// the code below uses it.
	/// </summary>
	void Awake(){
		game_DB = GameObject.Find("Game_DB").GetComponent<Game_DB>();
	}	

	/// <summary>
	/// Highlights the label only while the main menu is active and no confirmation prompt (exit or
	/// new game) is open; the colour is a fixed RGB value.
	/// </summary>
	void OnMouseEnter(){
		if(game_DB.MainPlita&&!game_DB.ExitGame&&!game_DB.StartANewGame){
			gameObject.GetComponent<TextMesh>().color = new Color (0.49F, 0.88F, 0.1F);
		}
	}
	/// <summary>
	/// Resets to white with no guard, so a highlight set earlier is cleared even if a prompt opened
	/// while the cursor was over the item.
	/// </summary>
	void OnMouseExit(){
		gameObject.GetComponent<TextMesh>().color = new Color (1f, 1f, 1f);
	}
	/// <summary>
	/// OnMouseOver is called every frame the cursor is over this object's collider; checking
	/// GetKeyDown inside it makes each branch fire once per left press, not once per frame.
	/// </summary>
	void OnMouseOver(){
		if(Input.GetKeyDown (KeyCode.Mouse0)){
			// The click sound is handled before any name or state check, so it plays on every
			// click while SoundOn is 1, including clicks that the guards below then ignore.
			if(game_DB.SoundOn==1){
				// The clip is loaded on first use and stored on game_DB, so every button instance
				// shares one cached clip instead of loading it again.
				if(game_DB.Click_A==null){
					game_DB.Click_A = (AudioClip)Resources.Load("click_new");
				}
				AudioSource.PlayClipAtPoint(game_DB.Click_A,transform.position);
			}
			// Every branch repeats the same guard (main menu active, no intro running, no exit or
			// new-game prompt open); setting any of those flags blocks all menu buttons at once.
			if(name=="NewGame"&&game_DB.MainPlita&&!game_DB.StartIntro&&!game_DB.ExitGame&&!game_DB.StartANewGame){
				// With more than one level open, a new game would discard progress, so a
				// confirmation prompt is shown instead of starting at once; with LevelsOpen at 1
				// or less the intro starts directly.
				if(game_DB.LevelsOpen>1){
					// Setting StartANewGame here also closes the guard for every other button and
					// stops hover highlighting until the flag is cleared.
					game_DB.StartANewGame=true;
					if(game_DB.Language==0){
						GameObject.Find("Question").GetComponent<TextMesh>().text="Sure?";
						GameObject.Find("Question_S").GetComponent<TextMesh>().text="Sure?";
					}else if(game_DB.Language==1){
						// The Questionf shrink and shift are done only while its x scale is at
						// least 0.45; once scaled to 0.4 the test fails, so opening the prompt
						// again does not move it a second time.
						if(GameObject.Find("Questionf").transform.localScale.x>=0.45F){
							GameObject.Find("Questionf").transform.localScale = new Vector3(0.4F,0.4F,1F);
							GameObject.Find("Questionf").transform.position = new Vector3(GameObject.Find("Questionf").transform.position.x-0.12F,GameObject.Find("Questionf").transform.position.y+0.24F,GameObject.Find("Questionf").transform.position.z);
						}
						GameObject.Find("Question").GetComponent<TextMesh>().text="Уверены?";
						GameObject.Find("Question_S").GetComponent<TextMesh>().text="Уверены?";
					}
					// The prompt is shown by moving the Questionnaire object to z = -190.5 while
					// keeping its x and y.
					GameObject.Find("Questionnaire").transform.position = new Vector3(GameObject.Find("Questionnaire").transform.position.x,GameObject.Find("Questionnaire").transform.position.y,-190.5F);
				}else{
					// If the intro has already ended or the orb flags show earlier progress
					// (OrbDestroy 1 or PartOrb 1 to 4), both flags are forced to their completed
					// values before StartIntro is set.
					if(game_DB.EndIntro||game_DB.OrbDestroy==1||game_DB.PartOrb==1||game_DB.PartOrb==2||game_DB.PartOrb==3||game_DB.PartOrb==4){
						game_DB.OrbDestroy = 1;
						game_DB.EndIntro = true;
					}
					game_DB.StartIntro = true;
				}
			}
			// Continue resumes at LevelsOpen: it mutes the OrbEnergy sound, pushes the "plita"
			// object to z = 100, and asks game_DB to open that level.
			if(name=="Continue"&&game_DB.MainPlita&&!game_DB.StartIntro&&!game_DB.ExitGame&&!game_DB.StartANewGame){
				GameObject.Find("OrbEnergy").GetComponent<AudioSource>().mute = true;
				GameObject.Find("plita").transform.position = new Vector3(GameObject.Find("plita").transform.position.x,GameObject.Find("plita").transform.position.y,100F);
				game_DB.OpenLevel(game_DB.LevelsOpen);
				// Clearing MainPlita after OpenLevel closes the guard for every menu branch and
				// disables hover highlighting.
				game_DB.MainPlita = false;
			}
			// The sound toggle reads game_DB.SoundOn (1 or 0), flips it, saves it under "SoundOnD"
			// and mutes or unmutes the OrbEnergy source to match.
			if(name=="Sound On"&&game_DB.MainPlita&&!game_DB.StartIntro&&!game_DB.ExitGame&&!game_DB.StartANewGame){
				if(game_DB.SoundOn==1){
					// Any SoundOn value other than 1 falls to the else branch and is set to 1, so
					// a stray stored value becomes "on" after one click.
					game_DB.SoundOn=0;
					PlayerPrefs.SetInt("SoundOnD",game_DB.SoundOn);
					GameObject.Find("OrbEnergy").GetComponent<AudioSource>().mute = true;
					if(game_DB.Language==0){
						
						// Shifts are relative and paired: English off moves -0.38 and English on
						// moves +0.38 (Russian uses 0.81), so an on/off round trip returns Sound
						// Onf to where it started.
						GameObject.Find("Sound Onf").transform.position = new Vector3(GameObject.Find("Sound Onf").transform.position.x-0.38F,GameObject.Find("Sound Onf").transform.position.y,GameObject.Find("Sound Onf").transform.position.z);
						GameObject.Find("Sound On").GetComponent<TextMesh>().text="Sound Off";
						// Because the name check guarantees this object is "Sound On", gameObject
						// here is the same object as the "Sound On" looked up by name; its
						// collider is resized to fit the new label.
						gameObject.GetComponent<BoxCollider2D>().offset = new Vector2(63F, -5.4F);
						gameObject.GetComponent<BoxCollider2D>().size = new Vector2(125.7F, 18.9F);
						GameObject.Find("Sound On_S").GetComponent<TextMesh>().text="Sound Off";
					}else if(game_DB.Language==1){
						GameObject.Find("Sound Onf").transform.position = new Vector3(GameObject.Find("Sound Onf").transform.position.x-0.81F,GameObject.Find("Sound Onf").transform.position.y,GameObject.Find("Sound Onf").transform.position.z);
						gameObject.GetComponent<BoxCollider2D>().offset = new Vector2(74.9F, -5.4F);
						gameObject.GetComponent<BoxCollider2D>().size = new Vector2(149.4F, 18.9F);
						GameObject.Find("Sound On").GetComponent<TextMesh>().text="Звуки Выкл";
						GameObject.Find("Sound On_S").GetComponent<TextMesh>().text="Звуки Выкл";
					}
				}else{
					// Turning sound on saves the new value before the OrbEnergy source is unmuted;
					// the click sound above already played with the old value for this click.
					game_DB.SoundOn = 1;
					PlayerPrefs.SetInt("SoundOnD",game_DB.SoundOn);

					GameObject.Find("OrbEnergy").GetComponent<AudioSource>().mute = false;
					if(game_DB.Language==0){
						GameObject.Find("Sound Onf").transform.position = new Vector3(GameObject.Find("Sound Onf").transform.position.x+0.38F,GameObject.Find("Sound Onf").transform.position.y,GameObject.Find("Sound Onf").transform.position.z);
						gameObject.GetComponent<BoxCollider2D>().offset = new Vector2(58.57F, -5.4F);
						gameObject.GetComponent<BoxCollider2D>().size = new Vector2(117.2F, 18.9F);
						GameObject.Find("Sound On").GetComponent<TextMesh>().text="Sound On";
						GameObject.Find("Sound On_S").GetComponent<TextMesh>().text="Sound On";
					}else if(game_DB.Language==1){
						GameObject.Find("Sound Onf").transform.position = new Vector3(GameObject.Find("Sound Onf").transform.position.x+0.81F,GameObject.Find("Sound Onf").transform.position.y,GameObject.Find("Sound Onf").transform.position.z);
						gameObject.GetComponent<BoxCollider2D>().offset = new Vector2(64.5F, -5.4F);
						gameObject.GetComponent<BoxCollider2D>().size = new Vector2(128.8F, 18.9F);
						GameObject.Find("Sound On").GetComponent<TextMesh>().text="Звуки Вкл";
						GameObject.Find("Sound On_S").GetComponent<TextMesh>().text="Звуки Вкл";
					}
				}
			}
			// Music state is read from the Main Camera AudioSource mute flag, not from
			// game_DB.MusicOn; MusicOn is only written here so the choice can be saved under
			// "MusicOnD".
			if(name=="Music On"&&game_DB.MainPlita&&!game_DB.StartIntro&&!game_DB.ExitGame&&!game_DB.StartANewGame){
				// Unmuting also swaps the camera source's clip to the intro clip, disabling the
				// component around the swap and enabling it again afterwards.
				if(GameObject.Find("Main Camera").GetComponent<AudioSource>().mute){
					GameObject.Find("Main Camera").GetComponent<AudioSource>().mute=false;
					game_DB.MusicOn = 1;
					PlayerPrefs.SetInt("MusicOnD",game_DB.MusicOn);
					GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled = false;
					// The intro clip is loaded from Resources on first use and kept on the Game_DB
					// component, so later unmutes reuse it.
					if(GameObject.Find("Game_DB").GetComponent<Game_DB>().intro == null){
						GameObject.Find("Game_DB").GetComponent<Game_DB>().intro =(AudioClip)Resources.Load("intro");
					}
					GameObject.Find("Main Camera").GetComponent<AudioSource>().clip = GameObject.Find("Game_DB").GetComponent<Game_DB>().intro;
					GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled = true;
					if(game_DB.Language==0){
						// As with sound, the Music Onf shifts are paired: +0.36 on and -0.36 off
						// in English, +0.84 and -0.84 in Russian, so a round trip ends where it
						// began.
						GameObject.Find("Music Onf").transform.position = new Vector3(GameObject.Find("Music Onf").transform.position.x+0.36F,GameObject.Find("Music Onf").transform.position.y,GameObject.Find("Music Onf").transform.position.z);
						gameObject.GetComponent<BoxCollider2D>().offset = new Vector2(57.1F, -5.7F);
						gameObject.GetComponent<BoxCollider2D>().size = new Vector2(113.8F, 18.03F);
						GameObject.Find("Music On").GetComponent<TextMesh>().text="Music On";
						GameObject.Find("Music On_S").GetComponent<TextMesh>().text="Music On";
					}else if(game_DB.Language==1){
						GameObject.Find("Music Onf").transform.position = new Vector3(GameObject.Find("Music Onf").transform.position.x+0.84F,GameObject.Find("Music Onf").transform.position.y,GameObject.Find("Music Onf").transform.position.z);
						gameObject.GetComponent<BoxCollider2D>().offset = new Vector2(76.7F, -5.7F);
						gameObject.GetComponent<BoxCollider2D>().size = new Vector2(152.5F, 18.03F);
						GameObject.Find("Music On").GetComponent<TextMesh>().text="Музыка Вкл";
						GameObject.Find("Music On_S").GetComponent<TextMesh>().text="Музыка Вкл";
					}
					// MusicOn is saved a second time here with the same value already stored a few
					// lines above.
					PlayerPrefs.SetInt("MusicOnD",game_DB.MusicOn);
				}else if(GameObject.Find("Main Camera").GetComponent<AudioSource>().mute!=true){
					GameObject.Find("Main Camera").GetComponent<AudioSource>().mute=true;
					if(game_DB.Language==0){
						GameObject.Find("Music Onf").transform.position = new Vector3(GameObject.Find("Music Onf").transform.position.x-0.36F,GameObject.Find("Music Onf").transform.position.y,GameObject.Find("Music Onf").transform.position.z);
						gameObject.GetComponent<BoxCollider2D>().offset = new Vector2(62F, -5.7F);
						gameObject.GetComponent<BoxCollider2D>().size = new Vector2(123.2F, 18.03F);
						GameObject.Find("Music On").GetComponent<TextMesh>().text="Music Off";
						GameObject.Find("Music On_S").GetComponent<TextMesh>().text="Music Off";
					}else if(game_DB.Language==1){
						GameObject.Find("Music Onf").transform.position = new Vector3(GameObject.Find("Music Onf").transform.position.x-0.84F,GameObject.Find("Music Onf").transform.position.y,GameObject.Find("Music Onf").transform.position.z);
						gameObject.GetComponent<BoxCollider2D>().offset = new Vector2(87F, -5.7F);
						gameObject.GetComponent<BoxCollider2D>().size = new Vector2(173.4F, 18.03F);
						GameObject.Find("Music On").GetComponent<TextMesh>().text="Музыка Выкл";
						GameObject.Find("Music On_S").GetComponent<TextMesh>().text="Музыка Выкл";
					}
					// MusicOn is set to 0 after the label update and saved under "MusicOnD",
					// mirroring the unmute branch.
					game_DB.MusicOn = 0;
					PlayerPrefs.SetInt("MusicOnD",game_DB.MusicOn);
				}
			}
			// The language toggle flips game_DB.Language between 1 and 0, saves it under
			// "LanguageD" and rewrites every localized label, collider and offset in the scene to
			// match.
			if(name=="Language"&&game_DB.MainPlita&&!game_DB.StartIntro&&!game_DB.ExitGame&&!game_DB.StartANewGame){
				// Only 0 and 1 are handled; any other Language value matches neither branch and
				// the click changes nothing.
				if(game_DB.Language==1){
					game_DB.Language=0;
					PlayerPrefs.SetInt("LanguageD",game_DB.Language);
					// Each button's collider is set to absolute per-language offset and size
					// values, while positions below are shifted relative to where they are now.
					GameObject.Find("NewGame").GetComponent<BoxCollider2D>().offset = new Vector2(61.2F,-6.2F);
					GameObject.Find("NewGame").GetComponent<BoxCollider2D>().size = new Vector2(122.6F,17.3F);
					GameObject.Find("NewGame").GetComponent<TextMesh>().text="New Game";
					// Every label has a "_S" twin that receives the same text, so both must be
					// updated together.
					GameObject.Find("NewGame_S").GetComponent<TextMesh>().text="New Game";
					GameObject.Find("Continue").GetComponent<BoxCollider2D>().offset = new Vector2(61.4F,-6.1F);
					GameObject.Find("Continue").GetComponent<BoxCollider2D>().size = new Vector2(122F,17.8F);
					GameObject.Find("Continue").GetComponent<TextMesh>().text="Continue";
					GameObject.Find("Continue_S").GetComponent<TextMesh>().text="Continue";
					GameObject.Find("Continue_off").GetComponent<TextMesh>().text="Continue";
					GameObject.Find("Exit Game").GetComponent<BoxCollider2D>().offset = new Vector2(63.9F,-5.8F);
					GameObject.Find("Exit Game").GetComponent<BoxCollider2D>().size = new Vector2(128F,17.6F);
					GameObject.Find("Exit Game").GetComponent<TextMesh>().text="Exit Game";
					GameObject.Find("Exit Game_S").GetComponent<TextMesh>().text="Exit Game";
					// The Sound Onf shift depends on the current sound state because the on and
					// off labels sit at different x: with sound on, English to Russian moves -0.49
					// and Russian to English +0.49, so the pair cancels.
					if(game_DB.SoundOn==1){
						GameObject.Find("Sound Onf").transform.position = new Vector3(GameObject.Find("Sound Onf").transform.position.x+0.49F,GameObject.Find("Sound Onf").transform.position.y,GameObject.Find("Sound Onf").transform.position.z);
						GameObject.Find("Sound On").GetComponent<BoxCollider2D>().offset = new Vector2(57.1F, -5.7F);
						GameObject.Find("Sound On").GetComponent<BoxCollider2D>().size = new Vector2(113.8F, 18.03F);
						GameObject.Find("Sound On").GetComponent<TextMesh>().text="Sound On";
						GameObject.Find("Sound On_S").GetComponent<TextMesh>().text="Sound On";
					}else{
						// The same idea for the off label: -0.93 going to Russian and +0.93 coming
						// back.
						GameObject.Find("Sound Onf").transform.position = new Vector3(GameObject.Find("Sound Onf").transform.position.x+0.93F,GameObject.Find("Sound Onf").transform.position.y,GameObject.Find("Sound Onf").transform.position.z);
						GameObject.Find("Sound On").GetComponent<BoxCollider2D>().offset = new Vector2(63F, -5.4F);
						GameObject.Find("Sound On").GetComponent<BoxCollider2D>().size = new Vector2(125.7F, 18.9F);
						GameObject.Find("Sound On").GetComponent<TextMesh>().text="Sound Off";
						GameObject.Find("Sound On_S").GetComponent<TextMesh>().text="Sound Off";
					}
					// Music Onf follows the same scheme as Sound Onf, with +1.54/-1.54 when music
					// is on and +2.01/-2.01 when it is off.
					if(game_DB.MusicOn==1){
						GameObject.Find("Music Onf").transform.position = new Vector3(GameObject.Find("Music Onf").transform.position.x+1.54F,GameObject.Find("Music Onf").transform.position.y,GameObject.Find("Music Onf").transform.position.z);
						GameObject.Find("Music On").GetComponent<BoxCollider2D>().offset = new Vector2(57.1F, -5.7F);
						GameObject.Find("Music On").GetComponent<BoxCollider2D>().size = new Vector2(113.8F, 18.03F);
						GameObject.Find("Music On").GetComponent<TextMesh>().text="Music On";
						GameObject.Find("Music On_S").GetComponent<TextMesh>().text="Music On";
					}else{
						GameObject.Find("Music Onf").transform.position = new Vector3(GameObject.Find("Music Onf").transform.position.x+2.01F,GameObject.Find("Music Onf").transform.position.y,GameObject.Find("Music Onf").transform.position.z);
						GameObject.Find("Music On").GetComponent<BoxCollider2D>().offset = new Vector2(62F, -5.7F);
						GameObject.Find("Music On").GetComponent<BoxCollider2D>().size = new Vector2(123.2F, 18.03F);
						GameObject.Find("Music On").GetComponent<TextMesh>().text="Music Off";
						GameObject.Find("Music On_S").GetComponent<TextMesh>().text="Music Off";
					}

					// The Language button itself shows the name of the other language, so it reads
					// "Русский" while English is active and "English" while Russian is active.
					GameObject.Find("Languagef").transform.position = new Vector3(GameObject.Find("Languagef").transform.position.x-0.27F,GameObject.Find("Languagef").transform.position.y,GameObject.Find("Languagef").transform.position.z);
					GameObject.Find("Language").GetComponent<BoxCollider2D>().offset = new Vector2(55F,-4.6F);
					GameObject.Find("Language").GetComponent<BoxCollider2D>().size = new Vector2(110.8F,20F);
					GameObject.Find("Language").GetComponent<TextMesh>().text="Русский";
					GameObject.Find("Language_S").GetComponent<TextMesh>().text="Русский";
					GameObject.Find("Creatorsf").transform.position = new Vector3(GameObject.Find("Creatorsf").transform.position.x+0.24F,GameObject.Find("Creatorsf").transform.position.y,GameObject.Find("Creatorsf").transform.position.z);
					GameObject.Find("Creators").GetComponent<TextMesh>().text="Creators";
					GameObject.Find("Creators_S").GetComponent<TextMesh>().text="Creators";
					GameObject.Find("Level_T").GetComponent<TextMesh>().text="Level:";
					GameObject.Find("Level_T_S").GetComponent<TextMesh>().text="Level:";
					GameObject.Find("Score_T").GetComponent<TextMesh>().text="Score:";
					GameObject.Find("Score_T_S").GetComponent<TextMesh>().text="Score:";
					// These HUD shifts (level, diamond, heart, grava, score objects) are the exact
					// negatives of the ones in the Russian branch, e.g. diamond1 moves -1.145 here
					// and +1.145 there, so repeated toggling does not drift.
					GameObject.Find("Level_Tf").transform.position = new Vector3(GameObject.Find("Level_Tf").transform.position.x-0.02F,GameObject.Find("Level_Tf").transform.position.y,GameObject.Find("Level_Tf").transform.position.z);
					GameObject.Find("Level_Textf").transform.position = new Vector3(GameObject.Find("Level_Textf").transform.position.x-1.22F,GameObject.Find("Level_Textf").transform.position.y,GameObject.Find("Level_Textf").transform.position.z);
					GameObject.Find("diamond1").transform.position = new Vector3(GameObject.Find("diamond1").transform.position.x-1.145F,GameObject.Find("diamond1").transform.position.y,GameObject.Find("diamond1").transform.position.z);
					GameObject.Find("Diamond_Numberf").transform.position = new Vector3(GameObject.Find("Diamond_Numberf").transform.position.x-1.08F,GameObject.Find("Diamond_Numberf").transform.position.y,GameObject.Find("Diamond_Numberf").transform.position.z);
			
					GameObject.Find("heart").transform.position = new Vector3(GameObject.Find("heart").transform.position.x-0.995F,GameObject.Find("heart").transform.position.y,GameObject.Find("heart").transform.position.z);
					GameObject.Find("Life_Textf").transform.position = new Vector3(GameObject.Find("Life_Textf").transform.position.x-0.92F,GameObject.Find("Life_Textf").transform.position.y,GameObject.Find("Life_Textf").transform.position.z);
					
					GameObject.Find("grava1").transform.position = new Vector3(GameObject.Find("grava1").transform.position.x-0.771F,GameObject.Find("grava1").transform.position.y,GameObject.Find("grava1").transform.position.z);
					GameObject.Find("Grava_Textf").transform.position = new Vector3(GameObject.Find("Grava_Textf").transform.position.x-0.71F,GameObject.Find("Grava_Textf").transform.position.y,GameObject.Find("Grava_Textf").transform.position.z);

					GameObject.Find("Score_Tf").transform.position = new Vector3(GameObject.Find("Score_Tf").transform.position.x-0.66F,GameObject.Find("Score_Tf").transform.position.y,GameObject.Find("Score_Tf").transform.position.z);
					GameObject.Find("Score_Textf").transform.position = new Vector3(GameObject.Find("Score_Textf").transform.position.x-0.16F,GameObject.Find("Score_Textf").transform.position.y,GameObject.Find("Score_Textf").transform.position.z);
					
					// NameL, NameLi and NameS with their "S" twins get new text here, and their
					// "f" objects are shifted below to fit it.
					GameObject.Find("NameL").GetComponent<TextMesh>().text="Level";
					GameObject.Find("NameLS").GetComponent<TextMesh>().text="Level";
					GameObject.Find("NameLi").GetComponent<TextMesh>().text="Life:";
					GameObject.Find("NameLiS").GetComponent<TextMesh>().text="Life:";
					GameObject.Find("NameS").GetComponent<TextMesh>().text="Score: ";
					GameObject.Find("NameSS").GetComponent<TextMesh>().text="Score: ";
					GameObject.Find("Press any key").GetComponent<TextMesh>().text="Press any key";
					GameObject.Find("Press any key_S").GetComponent<TextMesh>().text="Press any key";

					GameObject.Find("NameSf").transform.position = new Vector3(GameObject.Find("NameSf").transform.position.x-0.25F,GameObject.Find("NameSf").transform.position.y,GameObject.Find("NameSf").transform.position.z);
					// The name passed to Find ends with a space, so the object in the scene must
					// be named "NameScoref " with that trailing space for the lookup to succeed.
					GameObject.Find("NameScoref ").transform.position = new Vector3(GameObject.Find("NameScoref ").transform.position.x+0.25F,GameObject.Find("NameScoref ").transform.position.y,GameObject.Find("NameScoref ").transform.position.z);

					// Press any keyf gets an absolute scale per language (0.4 in English, 0.3 in
					// Russian) while its x is shifted relatively by ±0.49.
					GameObject.Find("Press any keyf").transform.localScale = new Vector3(0.4F,0.4F,1F);
					GameObject.Find("Press any keyf").transform.position = new Vector3(GameObject.Find("Press any keyf").transform.position.x+0.49F,GameObject.Find("Press any keyf").transform.position.y,GameObject.Find("Press any keyf").transform.position.z);
					GameObject.Find("NameLifef").transform.position = new Vector3(GameObject.Find("NameLifef").transform.position.x-0.52F,GameObject.Find("NameLifef").transform.position.y,GameObject.Find("NameLifef").transform.position.z);
					GameObject.Find("NameLif").transform.position = new Vector3(GameObject.Find("NameLif").transform.position.x+0.65F,GameObject.Find("NameLif").transform.position.y,GameObject.Find("NameLif").transform.position.z);
					GameObject.Find("NameLevelf").transform.position = new Vector3(GameObject.Find("NameLevelf").transform.position.x-0.68F,GameObject.Find("NameLevelf").transform.position.y,GameObject.Find("NameLevelf").transform.position.z);
					GameObject.Find("NameLf").transform.position = new Vector3(GameObject.Find("NameLf").transform.position.x+0.82F,GameObject.Find("NameLf").transform.position.y,GameObject.Find("NameLf").transform.position.z);
					
					// Questionf is moved by (+0.58, +0.08) here and (-0.58, -0.08) in the other
					// branch; this is separate from the one-time shrink done when a prompt opens.
					GameObject.Find("Questionf").transform.position = new Vector3(GameObject.Find("Questionf").transform.position.x+0.58F,GameObject.Find("Questionf").transform.position.y+0.08F,GameObject.Find("Questionf").transform.position.z);
		
		
				}else if(game_DB.Language==0){
					// This branch mirrors the one above: the same objects get the Russian text and
					// collider values and the opposite shifts.
					game_DB.Language=1;
					PlayerPrefs.SetInt("LanguageD",game_DB.Language);
					// Collider values for the Russian labels differ from the English ones, e.g.
					// NewGame goes from size 122.6 wide to 142.8 wide.
					GameObject.Find("NewGame").GetComponent<BoxCollider2D>().offset = new Vector2(72.4F,-6.2F);
					GameObject.Find("NewGame").GetComponent<BoxCollider2D>().size = new Vector2(142.8F,17.3F);
					GameObject.Find("NewGame").GetComponent<TextMesh>().text="Новая игра";
					GameObject.Find("NewGame_S").GetComponent<TextMesh>().text="Новая игра";
					GameObject.Find("Continue").GetComponent<BoxCollider2D>().offset = new Vector2(82.6F,-5.5F);
					GameObject.Find("Continue").GetComponent<BoxCollider2D>().size = new Vector2(165.7F,20F);
					GameObject.Find("Continue").GetComponent<TextMesh>().text="Продолжить";
					GameObject.Find("Continue_S").GetComponent<TextMesh>().text="Продолжить";
					GameObject.Find("Continue_off").GetComponent<TextMesh>().text="Продолжить";
					GameObject.Find("Exit Game").GetComponent<BoxCollider2D>().offset = new Vector2(43.5F,-5.8F);
					GameObject.Find("Exit Game").GetComponent<BoxCollider2D>().size = new Vector2(86.1F,17.6F);
					GameObject.Find("Exit Game").GetComponent<TextMesh>().text="Выход";
					GameObject.Find("Exit Game_S").GetComponent<TextMesh>().text="Выход";
					// Same state-dependent rule as the English branch: -0.49 with sound on, -0.93
					// with sound off.
					if(game_DB.SoundOn==1){
						GameObject.Find("Sound Onf").transform.position = new Vector3(GameObject.Find("Sound Onf").transform.position.x-0.49F,GameObject.Find("Sound Onf").transform.position.y,GameObject.Find("Sound Onf").transform.position.z);
						GameObject.Find("Sound On").GetComponent<BoxCollider2D>().offset = new Vector2(64.5F, -5.4F);
						GameObject.Find("Sound On").GetComponent<BoxCollider2D>().size = new Vector2(128.8F, 18.9F);
						GameObject.Find("Sound On").GetComponent<TextMesh>().text="Звуки Вкл";
						GameObject.Find("Sound On_S").GetComponent<TextMesh>().text="Звуки Вкл";
					}else{
						GameObject.Find("Sound Onf").transform.position = new Vector3(GameObject.Find("Sound Onf").transform.position.x-0.93F,GameObject.Find("Sound Onf").transform.position.y,GameObject.Find("Sound Onf").transform.position.z);
						GameObject.Find("Sound On").GetComponent<BoxCollider2D>().offset = new Vector2(74.9F, -5.4F);
						GameObject.Find("Sound On").GetComponent<BoxCollider2D>().size = new Vector2(149.4F, 18.9F);
						GameObject.Find("Sound On").GetComponent<TextMesh>().text="Звуки Выкл";
						GameObject.Find("Sound On_S").GetComponent<TextMesh>().text="Звуки Выкл";
					}
					if(game_DB.MusicOn==1){
						GameObject.Find("Music Onf").transform.position = new Vector3(GameObject.Find("Music Onf").transform.position.x-1.54F,GameObject.Find("Music Onf").transform.position.y,GameObject.Find("Music Onf").transform.position.z);
						GameObject.Find("Music On").GetComponent<BoxCollider2D>().offset = new Vector2(76.7F, -5.7F);
						GameObject.Find("Music On").GetComponent<BoxCollider2D>().size = new Vector2(152.5F, 18.03F);
						GameObject.Find("Music On").GetComponent<TextMesh>().text="Музыка Вкл";
						GameObject.Find("Music On_S").GetComponent<TextMesh>().text="Музыка Вкл";
					}else{
						GameObject.Find("Music Onf").transform.position = new Vector3(GameObject.Find("Music Onf").transform.position.x-2.01F,GameObject.Find("Music Onf").transform.position.y,GameObject.Find("Music Onf").transform.position.z);
						GameObject.Find("Music On").GetComponent<BoxCollider2D>().offset = new Vector2(87F, -5.7F);
						GameObject.Find("Music On").GetComponent<BoxCollider2D>().size = new Vector2(173.4F, 18.03F);
						GameObject.Find("Music On").GetComponent<TextMesh>().text="Музыка Выкл";
						GameObject.Find("Music On_S").GetComponent<TextMesh>().text="Музыка Выкл";
					}
					
					GameObject.Find("Languagef").transform.position = new Vector3(GameObject.Find("Languagef").transform.position.x+0.27F,GameObject.Find("Languagef").transform.position.y,GameObject.Find("Languagef").transform.position.z);
					GameObject.Find("Language").GetComponent<BoxCollider2D>().offset = new Vector2(50.8F,-6F);
					GameObject.Find("Language").GetComponent<BoxCollider2D>().size = new Vector2(101.2F,17.64F);
					GameObject.Find("Language").GetComponent<TextMesh>().text="English";
					GameObject.Find("Language_S").GetComponent<TextMesh>().text="English";
					GameObject.Find("Creatorsf").transform.position = new Vector3(GameObject.Find("Creatorsf").transform.position.x-0.24F,GameObject.Find("Creatorsf").transform.position.y,GameObject.Find("Creatorsf").transform.position.z);
					GameObject.Find("Creators").GetComponent<TextMesh>().text="Создатели";
					GameObject.Find("Creators_S").GetComponent<TextMesh>().text="Создатели";
					GameObject.Find("Level_T").GetComponent<TextMesh>().text="Уровень:";
					GameObject.Find("Level_T_S").GetComponent<TextMesh>().text="Уровень:";
					GameObject.Find("Score_T").GetComponent<TextMesh>().text="Очки:";
					GameObject.Find("Score_T_S").GetComponent<TextMesh>().text="Очки:";
					GameObject.Find("Level_Tf").transform.position = new Vector3(GameObject.Find("Level_Tf").transform.position.x+0.02F,GameObject.Find("Level_Tf").transform.position.y,GameObject.Find("Level_Tf").transform.position.z);
					GameObject.Find("Level_Textf").transform.position = new Vector3(GameObject.Find("Level_Textf").transform.position.x+1.22F,GameObject.Find("Level_Textf").transform.position.y,GameObject.Find("Level_Textf").transform.position.z);
					GameObject.Find("diamond1").transform.position = new Vector3(GameObject.Find("diamond1").transform.position.x+1.145F,GameObject.Find("diamond1").transform.position.y,GameObject.Find("diamond1").transform.position.z);
					GameObject.Find("Diamond_Numberf").transform.position = new Vector3(GameObject.Find("Diamond_Numberf").transform.position.x+1.08F,GameObject.Find("Diamond_Numberf").transform.position.y,GameObject.Find("Diamond_Numberf").transform.position.z);
					
					GameObject.Find("heart").transform.position = new Vector3(GameObject.Find("heart").transform.position.x+0.995F,GameObject.Find("heart").transform.position.y,GameObject.Find("heart").transform.position.z);
					GameObject.Find("Life_Textf").transform.position = new Vector3(GameObject.Find("Life_Textf").transform.position.x+0.92F,GameObject.Find("Life_Textf").transform.position.y,GameObject.Find("Life_Textf").transform.position.z);
					
					GameObject.Find("grava1").transform.position = new Vector3(GameObject.Find("grava1").transform.position.x+0.771F,GameObject.Find("grava1").transform.position.y,GameObject.Find("grava1").transform.position.z);
					GameObject.Find("Grava_Textf").transform.position = new Vector3(GameObject.Find("Grava_Textf").transform.position.x+0.71F,GameObject.Find("Grava_Textf").transform.position.y,GameObject.Find("Grava_Textf").transform.position.z);
					
					GameObject.Find("Score_Tf").transform.position = new Vector3(GameObject.Find("Score_Tf").transform.position.x+0.66F,GameObject.Find("Score_Tf").transform.position.y,GameObject.Find("Score_Tf").transform.position.z);
					GameObject.Find("Score_Textf").transform.position = new Vector3(GameObject.Find("Score_Textf").transform.position.x+0.16F,GameObject.Find("Score_Textf").transform.position.y,GameObject.Find("Score_Textf").transform.position.z);
					
					GameObject.Find("NameL").GetComponent<TextMesh>().text="Уровень";
					GameObject.Find("NameLS").GetComponent<TextMesh>().text="Уровень";
					GameObject.Find("NameLi").GetComponent<TextMesh>().text="Жизни:";
					GameObject.Find("NameLiS").GetComponent<TextMesh>().text="Жизни:";
					GameObject.Find("NameS").GetComponent<TextMesh>().text="Очки:";
					GameObject.Find("NameSS").GetComponent<TextMesh>().text="Очки:";
					GameObject.Find("Press any key").GetComponent<TextMesh>().text="Нажмите любую клавишу";
					GameObject.Find("Press any key_S").GetComponent<TextMesh>().text="Нажмите любую клавишу";
					
					GameObject.Find("NameSf").transform.position = new Vector3(GameObject.Find("NameSf").transform.position.x+0.25F,GameObject.Find("NameSf").transform.position.y,GameObject.Find("NameSf").transform.position.z);
					GameObject.Find("NameScoref ").transform.position = new Vector3(GameObject.Find("NameScoref ").transform.position.x-0.25F,GameObject.Find("NameScoref ").transform.position.y,GameObject.Find("NameScoref ").transform.position.z);

					// The Russian prompt text is longer, so the absolute scale drops to 0.3 here
					// and returns to 0.4 in the English branch.
					GameObject.Find("Press any keyf").transform.localScale = new Vector3(0.3F,0.3F,1F);
					GameObject.Find("Press any keyf").transform.position = new Vector3(GameObject.Find("Press any keyf").transform.position.x-0.49F,GameObject.Find("Press any keyf").transform.position.y,GameObject.Find("Press any keyf").transform.position.z);
					GameObject.Find("NameLifef").transform.position = new Vector3(GameObject.Find("NameLifef").transform.position.x+0.52F,GameObject.Find("NameLifef").transform.position.y,GameObject.Find("NameLifef").transform.position.z);
					GameObject.Find("NameLif").transform.position = new Vector3(GameObject.Find("NameLif").transform.position.x-0.65F,GameObject.Find("NameLif").transform.position.y,GameObject.Find("NameLif").transform.position.z);
					GameObject.Find("NameLevelf").transform.position = new Vector3(GameObject.Find("NameLevelf").transform.position.x+0.68F,GameObject.Find("NameLevelf").transform.position.y,GameObject.Find("NameLevelf").transform.position.z);
					GameObject.Find("NameLf").transform.position = new Vector3(GameObject.Find("NameLf").transform.position.x-0.82F,GameObject.Find("NameLf").transform.position.y,GameObject.Find("NameLf").transform.position.z);
					
					GameObject.Find("Questionf").transform.position = new Vector3(GameObject.Find("Questionf").transform.position.x-0.58F,GameObject.Find("Questionf").transform.position.y-0.08F,GameObject.Find("Questionf").transform.position.z);
					
					
				}
			}
			// Exit opens the same Questionnaire prompt as New Game, then sets ExitGame, which
			// closes the guard for every other button; nothing in this component clears ExitGame.
			if(name=="Exit Game"&&game_DB.MainPlita&&!game_DB.StartIntro&&!game_DB.ExitGame&&!game_DB.StartANewGame){
				if(game_DB.Language==0){
					GameObject.Find("Question").GetComponent<TextMesh>().text="Sure?";
					GameObject.Find("Question_S").GetComponent<TextMesh>().text="Sure?";
				}else if(game_DB.Language==1){
					// The same one-time shrink of Questionf as in the New Game prompt, keyed on
					// its x scale so it is not applied twice.
					if(GameObject.Find("Questionf").transform.localScale.x>=0.45F){
						GameObject.Find("Questionf").transform.localScale = new Vector3(0.4F,0.4F,1F);
						GameObject.Find("Questionf").transform.position = new Vector3(GameObject.Find("Questionf").transform.position.x-0.12F,GameObject.Find("Questionf").transform.position.y+0.24F,GameObject.Find("Questionf").transform.position.z);
					}
					GameObject.Find("Question").GetComponent<TextMesh>().text="Уверены?";
					GameObject.Find("Question_S").GetComponent<TextMesh>().text="Уверены?";
				}
				// The prompt is shown by moving Questionnaire to z = -190.5, as in the New Game
				// branch.
				GameObject.Find("Questionnaire").transform.position = new Vector3(GameObject.Find("Questionnaire").transform.position.x,GameObject.Find("Questionnaire").transform.position.y,-190.5F);
				game_DB.ExitGame=true;
			}
			// Opens the credits screen; the Creators flag is set only on this instance, so only
			// this instance's Update handles closing it.
			if(name=="Creators"&&game_DB.MainPlita&&!game_DB.StartIntro&&!game_DB.ExitGame&&!game_DB.StartANewGame){
				
				// TextButtons is moved +100 along x here and -100 in Update on close, so the pair
				// leaves it where it started.
				GameObject.Find("TextButtons").transform.position = new Vector3(GameObject.Find("TextButtons").transform.position.x+100F,GameObject.Find("TextButtons").transform.position.y,GameObject.Find("TextButtons").transform.position.z);
				Creators=true;
				// The credits text objects are chosen by the current language; Update hides the
				// set for the language active at close time.
				if(game_DB.Language==0){
					GameObject.Find("TextCreatorsP").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("TextCreatorsP_S").GetComponent<MeshRenderer>().enabled = true;
					
					GameObject.Find("TextCreatorsM1").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("TextCreatorsM_S1").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("TextCreatorsM2").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("TextCreatorsM_S2").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("TextCreatorsM3").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("TextCreatorsM_S3").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("TextCreatorsM4").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("TextCreatorsM_S4").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("TextCreatorsM5").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("TextCreatorsM_S5").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("TextCreatorsM6").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("TextCreatorsM_S6").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("TextCreatorsM7").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("TextCreatorsM_S7").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("Thanks_S").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("Thanks").GetComponent<MeshRenderer>().enabled = true;

				}else if(game_DB.Language==1){
					// The Russian credit objects use the same layout with "rus" in their names,
					// each paired with a "_S" twin.
					GameObject.Find("TextCreatorsPrus").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("TextCreatorsP_Srus").GetComponent<MeshRenderer>().enabled = true;
					
					GameObject.Find("TextCreatorsMrus1").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("TextCreatorsM_Srus1").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("TextCreatorsMrus2").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("TextCreatorsM_Srus2").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("TextCreatorsMrus3").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("TextCreatorsM_Srus3").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("TextCreatorsMrus4").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("TextCreatorsM_Srus4").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("TextCreatorsMrus5").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("TextCreatorsM_Srus5").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("TextCreatorsMrus6").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("TextCreatorsM_Srus6").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("TextCreatorsMrus7").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("TextCreatorsM_Srus7").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("Thanks_Srus").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("Thanksrus").GetComponent<MeshRenderer>().enabled = true;
				}

			}
		}
	}
	/// <summary>
	/// Drives the credits screen: while Creators is true it counts MyTime down from 100 to below
	/// 98, then shows a prompt and waits for any key to restore the menu.
	/// </summary>
	void Update() {
		if(Creators){
			// The prompt check runs before the decrement, so the prompt appears from the frame
			// after MyTime first drops below 98, the same frame the key check starts to run.
			if(MyTime<98F){
				if(game_DB.Language==0){
					GameObject.Find("Pressanykey3").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("Pressanykey_S3").GetComponent<MeshRenderer>().enabled = true;
				}else if(game_DB.Language==1){
					GameObject.Find("Pressanykey3rus").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("Pressanykey_S3rus").GetComponent<MeshRenderer>().enabled = true;
				}
			}
			// While MyTime is above 98 it falls by the frame time; at 60 frames per second that is
			// about 0.0167 per frame, roughly 120 frames in all.
			if(MyTime>98F){
				MyTime-=Time.deltaTime;
			}else if(Input.anyKeyDown){
				Creators=false;
				// MyTime is reset to 100 so the next visit to the credits gets the same delay.
				MyTime=100F;
				// Moves TextButtons back by 100 along x, undoing the +100 shift made when the
				// credits opened.
				GameObject.Find("TextButtons").transform.position = new Vector3(GameObject.Find("TextButtons").transform.position.x-100F,GameObject.Find("TextButtons").transform.position.y,GameObject.Find("TextButtons").transform.position.z);
				// Only the objects for the current language are hidden, including the prompt that
				// was turned on during the countdown.
				if(game_DB.Language==0){
					GameObject.Find("TextCreatorsP").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("TextCreatorsP_S").GetComponent<MeshRenderer>().enabled = false;
					
					GameObject.Find("TextCreatorsM1").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("TextCreatorsM_S1").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("TextCreatorsM2").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("TextCreatorsM_S2").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("TextCreatorsM3").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("TextCreatorsM_S3").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("TextCreatorsM4").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("TextCreatorsM_S4").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("TextCreatorsM5").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("TextCreatorsM_S5").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("TextCreatorsM6").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("TextCreatorsM_S6").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("TextCreatorsM7").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("TextCreatorsM_S7").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("Thanks_S").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("Thanks").GetComponent<MeshRenderer>().enabled = false;
					
					GameObject.Find("Pressanykey3").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("Pressanykey_S3").GetComponent<MeshRenderer>().enabled = false;
				}else if(game_DB.Language==1){
					GameObject.Find("TextCreatorsPrus").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("TextCreatorsP_Srus").GetComponent<MeshRenderer>().enabled = false;
					
					GameObject.Find("TextCreatorsMrus1").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("TextCreatorsM_Srus1").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("TextCreatorsMrus2").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("TextCreatorsM_Srus2").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("TextCreatorsMrus3").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("TextCreatorsM_Srus3").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("TextCreatorsMrus4").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("TextCreatorsM_Srus4").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("TextCreatorsMrus5").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("TextCreatorsM_Srus5").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("TextCreatorsMrus6").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("TextCreatorsM_Srus6").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("TextCreatorsMrus7").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("TextCreatorsM_Srus7").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("Thanks_Srus").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("Thanksrus").GetComponent<MeshRenderer>().enabled = false;

					GameObject.Find("Pressanykey3rus").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("Pressanykey_S3rus").GetComponent<MeshRenderer>().enabled = false;
				}		
			}
		}
	}
	

}
