/*
 * Holds the game's global state and settings and drives the moves between menu, level and result
 * screens. Start sets defaults, overrides them with PlayerPrefs values, then rewrites menu labels,
 * colliders and orb visuals for the saved language and progress. CreateLevel builds a level from a
 * tile map through LoadLevel and hands lives and score to the LevelCreate component. Update polls
 * public flags each frame (between-level wait, loss, game over, win, pause, Escape, M and N keys)
 * and acts once a key press or the shared TimeDeath countdown triggers. Nearly all scene access
 * goes through GameObject.Find by name, so the named objects must exist whenever each path runs.
 */
using UnityEngine;

/// <summary>
/// The component must sit on an object named "Game_DB" that also carries an Intro component,
/// because Start reads sprites from GetComponent&lt;Intro&gt;() and Update looks this component up
/// again through GameObject.Find("Game_DB").
/// </summary>
public class Game_DB : MonoBehaviour {
    /// <summary>
    /// CreateLevel does nothing unless LevelRun is false; levelcreate is set true by CreateLevel
    /// and cleared by Update after it swaps the camera music to the level clip.
    /// </summary>
    public bool LevelRun, levelcreate;
    /// <summary>
    /// Positions of panel_levels and CameraControl captured at the end of Start; the loss,
    /// game-over and win branches of Update move both objects back to these values.
    /// </summary>
    public Vector3 Panel, CameraControl;
    /// <summary>
    /// Loaded from PlayerPrefs in Start (defaults 0 and 5) and copied into LevelCreate by
    /// CreateLevel; Scores clamps HiScore to 999999 and may add a life.
    /// </summary>
    public int HiScore, Life;
    /// <summary>
    /// Slots are indexed by Random.Range(0,6), so indices 0 to 5 are written and the array needs at
    /// least six elements before BetweenLevel or the loss branch runs; the chosen clip loads from
    /// Resources as "e_short1" to "e_short6".
    /// </summary>
    public AudioClip[] e_short = new AudioClip[0];
    public Font FontOn;
    /// <summary>
    /// Set by BetweenLevel; while true, Update builds the next level on the first key press unless
    /// PartOrbVisible is set.
    /// </summary>
    public bool GoTimeBetweenLevel;
    public float TimeBetweenLevel = 10.0f;
    /// <summary>
    /// Level number passed to the last CreateLevel call that actually ran; Update builds NowLevel+1
    /// after the between-level screen and NowLevel again after a loss.
    /// </summary>
    public int NowLevel;
    /// <summary>
    /// Prefab for the level container, loaded from Resources "Level" when unset; its instance is
    /// named "Level", and Update checks for an object of that name to tell whether a level is in
    /// play.
    /// </summary>
    public GameObject Level;
    public int ClipPlayShort, ClipPlay;
    public Sprite Fon;
    /// <summary>
    /// LevelsOpen defaults to 1 and comes from PlayerPrefs; a value above 1 makes the Continue
    /// button usable when Escape returns to the main menu. timelevel holds NowLevel+1 while Update
    /// builds the next level.
    /// </summary>
    public int NumLevel, timelevel, LevelsOpen;
    /// <summary>
    /// Each flag starts its own branch in Update that counts TimeDeath down: DeathDrago leads to
    /// the retry screen, RealyDeathDrago to game over, DragoWin to the win screen. Each branch
    /// clears its own flag when it fires.
    /// </summary>
    public bool DeathDrago, RealyDeathDrago, DragoWin;
    /// <summary>
    /// Shared countdown in seconds for the three end-of-level branches; it starts at 7 and each
    /// branch resets it to 2 when it fires.
    /// </summary>
    public float TimeDeath = 7.0f;
    public bool Cheets = true;
    /// <summary>
    /// Set when the DeathDrago countdown ends; the next key press rebuilds level NowLevel and
    /// clears it.
    /// </summary>
    public bool ScreenLoss;
    public GameObject Bearn;
    public GameObject Steam;
    public GameObject FlagmentsForEat;
    public AudioClip ClipForThisLevel;
    /// <summary>
    /// Pause flag. While true with a level present and no quit question open, Update pauses
    /// AudioListener and the effect particles; clearing it resumes both on the next frame.
    /// </summary>
    public bool StopGame;
    /// <summary>
    /// True while the in-level "Quit?" question is presented; a second Escape dismisses it and
    /// clears StopGame.
    /// </summary>
    public bool QuestionnaireExit;
    public bool QuestionnairePause;
    /// <summary>
    /// StartEfectDrago, StartSoundDrago, intro, EWin and ELose are each loaded from Resources on
    /// first use when not assigned in the inspector.
    /// </summary>
    public GameObject StartEfectDrago;
    public AudioClip StartSoundDrago;
    public AudioClip intro;
    /// <summary>
    /// True while the main menu is shown; Start sets it, and Escape sets it again once no level
    /// container remains.
    /// </summary>
    public bool MainPlita;
    /// <summary>
    /// ThisGame is set by CreateLevel; Update plays the intro music once when no level exists, the
    /// menu is hidden and ThisGame is false, then sets it. ExitGame is true while the main-menu
    /// "Sure?" question is presented.
    /// </summary>
    public bool ThisGame, ExitGame, StartANewGame;
    public AudioClip Click_A, EWin, ELose;
    public float NowFall;
    /// <summary>
    /// SoundOn and MusicOn use 1 for on and 0 for off; the top of Start changes labels only for
    /// exactly those two values.
    /// </summary>
    public int SoundOn, MusicOn, AllFalls;
    
    public bool mark;
    public int MinusOne;

    /// <summary>
    /// StartIntro keeps the logo hidden in Update; EndIntro is set by Start when the orb is already
    /// destroyed.
    /// </summary>
    public bool StartIntro, EndIntro;
    /// <summary>
    /// 1 means the orb was destroyed in a saved session; read from PlayerPrefs with no default
    /// assigned in Start, so the field keeps its own value when the key is absent.
    /// </summary>
    public int OrbDestroy;
    /// <summary>
    /// Language 0 selects the English texts and 1 the Russian ones. PartOrb counts restored orb
    /// parts: 1 to 3 reveal that many OrbPart objects and 4 restores the whole orb.
    /// </summary>
    public int Language = 0, PartOrb;

    /// <summary>
    /// While true, pausing leaves AudioListener running; the effect particles still pause.
    /// </summary>
    public bool TelepDrago;
    public Sprite QuestionMark, SlipeEarth;

    public bool LastVideo;
    public int CheetsNum = 0;
    public bool LocalCheet;

    public AudioClip Chit;

    /// <summary>
    /// While true, key presses on the between-level screen do not start the next level.
    /// </summary>
    public bool PartOrbVisible;
    #region "Start"
    void Start () {
        // Defaults are set before reading PlayerPrefs so every absent key keeps them; a first run
        // starts with 5 lives, level 1 open, score 0 and sound and music on.
        SoundOn = 1;
        MusicOn = 1;
        NowFall = 0;
        PartOrb = 0;
        StartANewGame = false;
        ExitGame = false;
        MainPlita = true;
        LevelsOpen = 1;
        Language = 0;
        HiScore = 0;
        Life = 5;
        // Each saved key overrides its field only when present; Start reads these keys but writes
        // none of them.
        if(PlayerPrefs.HasKey("SoundOnD"))
        {
           SoundOn = PlayerPrefs.GetInt("SoundOnD"); 
        }
        if(PlayerPrefs.HasKey("MusicOnD"))
        {
           MusicOn = PlayerPrefs.GetInt("MusicOnD"); 
        }
        if(PlayerPrefs.HasKey("LevelsOpenD"))
        {
           LevelsOpen = PlayerPrefs.GetInt("LevelsOpenD"); 
        }
        if(PlayerPrefs.HasKey("LifeD"))
        {
           Life = PlayerPrefs.GetInt("LifeD"); 
        }
        if(PlayerPrefs.HasKey("HiScoreD"))
        {
           HiScore = PlayerPrefs.GetInt("HiScoreD"); 
        }
        if(PlayerPrefs.HasKey("OrbDestroyD"))
        {
           OrbDestroy = PlayerPrefs.GetInt("OrbDestroyD"); 
        }
        if(PlayerPrefs.HasKey("LanguageD"))
        {
           Language = PlayerPrefs.GetInt("LanguageD"); 
        }
        if(PlayerPrefs.HasKey("PartOrbD"))
        {
           PartOrb = PlayerPrefs.GetInt("PartOrbD"); 
        }
        // The whole menu setup, including capturing Panel and CameraControl, runs only when an
        // object named "Music On" exists; otherwise Start stops after loading the values.
        if(GameObject.Find("Music On"))
        {
            if(MusicOn == 1)
            {
                GameObject.Find("Music On").GetComponent<TextMesh>().text = "Music On";
                GameObject.Find("Music On_S").GetComponent<TextMesh>().text = "Music On";
            }
            else if(MusicOn == 0)
            {
                GameObject.Find("Music On").GetComponent<TextMesh>().text = "Music Off";
                // With music off the camera's AudioSource is muted, so the menu music is silent
                // from the first frame.
                GameObject.Find("Main Camera").GetComponent<AudioSource>().mute = true;
                GameObject.Find("Music On_S").GetComponent<TextMesh>().text = "Music Off";
            }
            if(SoundOn == 1)
            {
                GameObject.Find("Sound On").GetComponent<TextMesh>().text = "Sound On";
                GameObject.Find("Sound On_S").GetComponent<TextMesh>().text = "Sound On";
            }
            else if(SoundOn == 0)
            {
                // Sound off mutes the OrbEnergy audio source as well as relabelling the button.
                GameObject.Find("OrbEnergy").GetComponent<AudioSource>().mute = true;
                GameObject.Find("Sound On").GetComponent<TextMesh>().text = "Sound Off";
                GameObject.Find("Sound On_S").GetComponent<TextMesh>().text = "Sound Off";
            }

            // A destroyed orb loses both sprites and its sound; otherwise both sprites come from
            // the Intro component on this object. The PartOrb == 4 branch further down can put the
            // sprites back.
            if( OrbDestroy == 1)
            {
                GameObject.Find("OrbEnergy").GetComponent<AudioSource>().mute = true;
                GameObject.Find("Orb").GetComponent<SpriteRenderer>().sprite = null;
                GameObject.Find("OrbEnergy").GetComponent<SpriteRenderer>().sprite = null;
                EndIntro = true;
            }
            else
            {
                GameObject.Find("Orb").GetComponent<SpriteRenderer>().sprite = GetComponent<Intro>().NormalOrb;
                GameObject.Find("OrbEnergy").GetComponent<SpriteRenderer>().sprite = GetComponent<Intro>().Energy;
            }
            // Russian layout: each label is replaced, and its BoxCollider2D offset and size change
            // so the clickable area matches the new text width. Objects whose names end in "f"
            // shift by fixed amounts relative to where they stand, so running this block twice in
            // one scene would shift them twice.
            if(Language == 1)
            {
                GameObject.Find("NewGame").GetComponent<BoxCollider2D>().offset = new Vector2(72.4f,-6.2f);
                GameObject.Find("NewGame").GetComponent<BoxCollider2D>().size = new Vector2(142.8f,17.3f);
                GameObject.Find("NewGame").GetComponent<TextMesh>().text = "Новая игра";
                GameObject.Find("NewGame_S").GetComponent<TextMesh>().text = "Новая игра";

                GameObject.Find("Continue").GetComponent<BoxCollider2D>().offset = new Vector2(82.6f,-5.5f);
                GameObject.Find("Continue").GetComponent<BoxCollider2D>().size = new Vector2(165.7f,20);
                GameObject.Find("Continue").GetComponent<TextMesh>().text = "Продолжить";
                GameObject.Find("Continue_S").GetComponent<TextMesh>().text = "Продолжить";
                GameObject.Find("Continue_off").GetComponent<TextMesh>().text = "Продолжить";

                GameObject.Find("Exit Game").GetComponent<BoxCollider2D>().offset = new Vector2(43.5f,-5.8f);
                GameObject.Find("Exit Game").GetComponent<BoxCollider2D>().size = new Vector2(86.1f,17.6f);
                GameObject.Find("Exit Game").GetComponent<TextMesh>().text = "Выход";
                GameObject.Find("Exit Game_S").GetComponent<TextMesh>().text = "Выход";

                // The sound label shift depends on the saved state because the on and off texts
                // differ in length: 0.49 to the left when on, 0.93 when off.
                if(SoundOn == 1)
                {
                    GameObject.Find("Sound Onf").transform.position = new Vector3(GameObject.Find("Sound Onf").transform.position.x - 0.49f, GameObject.Find("Sound Onf").transform.position.y, GameObject.Find("Sound Onf").transform.position.z);
                    GameObject.Find("Sound On").GetComponent<BoxCollider2D>().offset = new Vector2(64.5f,-5.4f);
                    GameObject.Find("Sound On").GetComponent<BoxCollider2D>().size = new Vector2(128.8f,18.9f);
                    GameObject.Find("Sound On").GetComponent<TextMesh>().text = "Звуки Вкл";
                    GameObject.Find("Sound On_S").GetComponent<TextMesh>().text = "Звуки Вкл";
                }
                else
                {
                    GameObject.Find("Sound Onf").transform.position = new Vector3(GameObject.Find("Sound Onf").transform.position.x - 0.93f, GameObject.Find("Sound Onf").transform.position.y, GameObject.Find("Sound Onf").transform.position.z);
                    GameObject.Find("Sound On").GetComponent<BoxCollider2D>().offset = new Vector2(74.9f,-5.4f);
                    GameObject.Find("Sound On").GetComponent<BoxCollider2D>().size = new Vector2(149.4f,18.9f);    
                    GameObject.Find("Sound On").GetComponent<TextMesh>().text = "Звуки Выкл";
                    GameObject.Find("Sound On_S").GetComponent<TextMesh>().text = "Звуки Выкл";
                }
                // Same for music: 1.54 to the left when on, 2.01 when off, with a wider collider
                // for the longer off text.
                if(MusicOn == 1)
                {
                    GameObject.Find("Music Onf").transform.position = new Vector3(GameObject.Find("Music Onf").transform.position.x - 1.54f, GameObject.Find("Music Onf").transform.position.y, GameObject.Find("Music Onf").transform.position.z);
                    GameObject.Find("Music On").GetComponent<BoxCollider2D>().offset = new Vector2(76.7f,-5.7f);
                    GameObject.Find("Music On").GetComponent<BoxCollider2D>().size = new Vector2(152.5f,18.03f);
                    GameObject.Find("Music On").GetComponent<TextMesh>().text = "Музыка Вкл";
                    GameObject.Find("Music On_S").GetComponent<TextMesh>().text = "Музыка Вкл";
                }
                else
                {
                    GameObject.Find("Music Onf").transform.position = new Vector3(GameObject.Find("Music Onf").transform.position.x - 2.01f, GameObject.Find("Music Onf").transform.position.y, GameObject.Find("Music Onf").transform.position.z);
                    GameObject.Find("Music On").GetComponent<BoxCollider2D>().offset = new Vector2(87f,-5.7f);
                    GameObject.Find("Music On").GetComponent<BoxCollider2D>().size = new Vector2(173.4f,18.03f);
                    GameObject.Find("Music On").GetComponent<TextMesh>().text = "Музыка Выкл";
                    GameObject.Find("Music On_S").GetComponent<TextMesh>().text = "Музыка Выкл";
                }

                // While Russian is active the Language button's text reads "English".
                GameObject.Find("Languagef").transform.position = new Vector3(GameObject.Find("Languagef").transform.position.x + 0.27f, GameObject.Find("Languagef").transform.position.y, GameObject.Find("Languagef").transform.position.z);
                GameObject.Find("Language").GetComponent<BoxCollider2D>().offset = new Vector2(50.8f,-6f);
                GameObject.Find("Language").GetComponent<BoxCollider2D>().size = new Vector2(101.2f,17.64f);
                GameObject.Find("Language").GetComponent<TextMesh>().text = "English";
                GameObject.Find("Language_S").GetComponent<TextMesh>().text = "English";

                GameObject.Find("Creatorsf").transform.position = new Vector3(GameObject.Find("Creatorsf").transform.position.x - 0.24f, GameObject.Find("Creatorsf").transform.position.y, GameObject.Find("Creatorsf").transform.position.z);
                GameObject.Find("Creators").GetComponent<TextMesh>().text = "Создатели";
                GameObject.Find("Creators_S").GetComponent<TextMesh>().text = "Создатели";
                
                // Captions of the in-level status bar; the numeric values next to them are filled
                // by CreateLevel.
                GameObject.Find("Level_T").GetComponent<TextMesh>().text = "Уровень:";
                GameObject.Find("Level_T_S").GetComponent<TextMesh>().text = "Уровень:";
                GameObject.Find("Score_T").GetComponent<TextMesh>().text = "Очки:";
                GameObject.Find("Score_T_S").GetComponent<TextMesh>().text = "Очки:";

                GameObject.Find("Level_Tf").transform.position = new Vector3(GameObject.Find("Level_Tf").transform.position.x + 0.02f, GameObject.Find("Level_Tf").transform.position.y, GameObject.Find("Level_Tf").transform.position.z);
                GameObject.Find("Level_Textf").transform.position = new Vector3(GameObject.Find("Level_Textf").transform.position.x + 1.22f, GameObject.Find("Level_Textf").transform.position.y, GameObject.Find("Level_Textf").transform.position.z);

                // Status bar icons and their values move right by fixed amounts so they clear the
                // longer Russian captions.
                GameObject.Find("diamond1").transform.position = new Vector3(GameObject.Find("diamond1").transform.position.x + 1.145f, GameObject.Find("diamond1").transform.position.y, GameObject.Find("diamond1").transform.position.z);
                GameObject.Find("Diamond_Numberf").transform.position = new Vector3(GameObject.Find("Diamond_Numberf").transform.position.x + 1.08f, GameObject.Find("Diamond_Numberf").transform.position.y, GameObject.Find("Diamond_Numberf").transform.position.z);
                
                GameObject.Find("heart").transform.position = new Vector3(GameObject.Find("heart").transform.position.x + 0.995f, GameObject.Find("heart").transform.position.y, GameObject.Find("heart").transform.position.z);
                GameObject.Find("Life_Textf").transform.position = new Vector3(GameObject.Find("Life_Textf").transform.position.x + 0.92f, GameObject.Find("Life_Textf").transform.position.y, GameObject.Find("Life_Textf").transform.position.z);

                GameObject.Find("grava1").transform.position = new Vector3(GameObject.Find("grava1").transform.position.x + 0.771f, GameObject.Find("grava1").transform.position.y, GameObject.Find("grava1").transform.position.z);
                GameObject.Find("Grava_Textf").transform.position = new Vector3(GameObject.Find("Grava_Textf").transform.position.x + 0.71f, GameObject.Find("Grava_Textf").transform.position.y, GameObject.Find("Grava_Textf").transform.position.z);

                GameObject.Find("Score_Tf").transform.position = new Vector3(GameObject.Find("Score_Tf").transform.position.x + 0.66f, GameObject.Find("Score_Tf").transform.position.y, GameObject.Find("Score_Tf").transform.position.z);
                GameObject.Find("Score_Textf").transform.position = new Vector3(GameObject.Find("Score_Textf").transform.position.x + 0.16f, GameObject.Find("Score_Textf").transform.position.y, GameObject.Find("Score_Textf").transform.position.z);
                
                // Captions of the between-level summary; BetweenLevel and the loss branch of
                // Update later fill in the values beside them.
                GameObject.Find("NameL").GetComponent<TextMesh>().text = "Уровень";
                GameObject.Find("NameLS").GetComponent<TextMesh>().text = "Уровень";
                GameObject.Find("NameLi").GetComponent<TextMesh>().text = "Жизни:";
                GameObject.Find("NameLiS").GetComponent<TextMesh>().text = "Жизни:";
                GameObject.Find("NameS").GetComponent<TextMesh>().text = "Очки:";
                GameObject.Find("NameSS").GetComponent<TextMesh>().text = "Очки:";
                GameObject.Find("Press any key").GetComponent<TextMesh>().text = "Нажмите любую клавишу";
                GameObject.Find("Press any key_S").GetComponent<TextMesh>().text = "Нажмите любую клавишу";

                GameObject.Find("NameSf").transform.position = new Vector3(GameObject.Find("NameSf").transform.position.x + 0.25f, GameObject.Find("NameSf").transform.position.y, GameObject.Find("NameSf").transform.position.z);
                // This object name ends in a space, so the scene object must carry exactly that
                // name for Find to return it.
                GameObject.Find("NameScoref ").transform.position = new Vector3(GameObject.Find("NameScoref ").transform.position.x - 0.25f, GameObject.Find("NameScoref ").transform.position.y, GameObject.Find("NameScoref ").transform.position.z);

                // Scale is set absolutely here, while the surrounding objects are moved relative
                // to their current position.
                GameObject.Find("Press any keyf").transform.localScale = new Vector3(0.3f,0.3f,1);
                GameObject.Find("Press any keyf").transform.position = new Vector3(GameObject.Find("Press any keyf").transform.position.x - 0.49f, GameObject.Find("Press any keyf").transform.position.y, GameObject.Find("Press any keyf").transform.position.z);
                
                GameObject.Find("NameLifef").transform.position = new Vector3(GameObject.Find("NameLifef").transform.position.x + 0.52f, GameObject.Find("NameLifef").transform.position.y, GameObject.Find("NameLifef").transform.position.z);
                GameObject.Find("NameLif").transform.position = new Vector3(GameObject.Find("NameLif").transform.position.x - 0.65f, GameObject.Find("NameLif").transform.position.y, GameObject.Find("NameLif").transform.position.z);

                GameObject.Find("NameLevelf").transform.position = new Vector3(GameObject.Find("NameLevelf").transform.position.x + 0.68f, GameObject.Find("NameLevelf").transform.position.y, GameObject.Find("NameLevelf").transform.position.z);
                GameObject.Find("NameLf").transform.position = new Vector3(GameObject.Find("NameLf").transform.position.x - 0.82f, GameObject.Find("NameLf").transform.position.y, GameObject.Find("NameLf").transform.position.z);

                GameObject.Find("Questionf").transform.position = new Vector3(GameObject.Find("Questionf").transform.position.x - 0.58f, GameObject.Find("Questionf").transform.position.y - 0.08f, GameObject.Find("Questionf").transform.position.z);
            }
            // Restores saved orb parts in order: PartOrb 1 shows OrbPart1, 2 shows parts 1 and 2,
            // 3 shows parts 1 to 3. Each shown part gets full alpha and its PartOrb component is
            // disabled.
            if( PartOrb == 1)
            {   
           		Color tempColor0 = GameObject.Find("OrbPart1").GetComponent<PartOrb>()._sprite.color;
           	    tempColor0.a = 1.0f; 
                GameObject.Find("OrbPart1").GetComponent<PartOrb>()._sprite.color = tempColor0;
                GameObject.Find("OrbPart1").GetComponent<PartOrb>().enabled = false;
            }
            else if( PartOrb == 2)
            {   
                Color tempColor0 = GameObject.Find("OrbPart1").GetComponent<PartOrb>()._sprite.color;
                tempColor0.a = 1.0f;
                GameObject.Find("OrbPart1").GetComponent<PartOrb>()._sprite.color = tempColor0;
                GameObject.Find("OrbPart1").GetComponent<PartOrb>().enabled = false;

                // Parts 2 and 3 receive OrbPart1's color with alpha 1 rather than their own RGB,
                // since tempColor0 was read from OrbPart1.
                GameObject.Find("OrbPart2").GetComponent<PartOrb>()._sprite.color = tempColor0;
                GameObject.Find("OrbPart2").GetComponent<PartOrb>().enabled = false;
            }
            else if( PartOrb == 3)
            {   
                Color tempColor0 = GameObject.Find("OrbPart1").GetComponent<PartOrb>()._sprite.color;
                tempColor0.a = 1.0f;
                GameObject.Find("OrbPart1").GetComponent<PartOrb>()._sprite.color = tempColor0;
                GameObject.Find("OrbPart1").GetComponent<PartOrb>().enabled = false;
                
                GameObject.Find("OrbPart2").GetComponent<PartOrb>()._sprite.color = tempColor0;
                GameObject.Find("OrbPart2").GetComponent<PartOrb>().enabled = false;

                GameObject.Find("OrbPart3").GetComponent<PartOrb>()._sprite.color = tempColor0;
                GameObject.Find("OrbPart3").GetComponent<PartOrb>().enabled = false;
            }
            else if(PartOrb == 4)
            {   
                if(SoundOn == 1)
                {
                }
                // PartOrb 4 restores the orb sprites and starts the energy animation, overriding
                // sprites cleared by the OrbDestroy branch above. It sets OrbDestroy to 1 in
                // memory, shows the last part at full alpha and sets its LastPartOrb Go to false
                // and MyTime to 100.
                GameObject.Find("Orb").GetComponent<SpriteRenderer>().sprite = GetComponent<Intro>().NormalOrb;
                GameObject.Find("OrbEnergy").GetComponent<SpriteRenderer>().sprite = GetComponent<Intro>().Energy;
                GameObject.Find("OrbEnergy").GetComponent<Animator>().enabled = true;

                Color tempColor0 = GameObject.Find("OrbPartLast").GetComponent<LastPartOrb>()._sprite.color;
                tempColor0.a = 1.0f; 
                OrbDestroy = 1;
                GameObject.Find("OrbPartLast").GetComponent<LastPartOrb>()._sprite.color = tempColor0;
                GameObject.Find("OrbPartLast").GetComponent<LastPartOrb>().Go = false;
                GameObject.Find("OrbPartLast").GetComponent<LastPartOrb>().MyTime = 100.0f;
            }
            // Panel and CameraControl are captured once here so the end-of-level branches of
            // Update can move both objects back.
            LevelRun = false;
            Panel = GameObject.Find("panel_levels").transform.position;
            CameraControl = GameObject.Find("CameraControl").transform.position;
        }
	}
    #endregion

    #region "Метод для добавления спец. эффектов"
    /// <summary>
    /// Creates the level's particle effect from the given prefab; CreateLevel calls it right after
    /// the Level container appears.
    /// </summary>
    void AddSpecialEffects(GameObject specialEffects)
    {
        // The effect is placed at a fixed world position and renamed "specialEffects", the name
        // Update uses to pause, resume and destroy it; parenting to CameraControl makes it follow
        // that object.
        GameObject SpecialEffects = Instantiate(specialEffects, new Vector3(13.3f, -16f, 40.0f), transform.rotation) as GameObject;
        SpecialEffects.name = "specialEffects";
        SpecialEffects.transform.parent = GameObject.Find("CameraControl").transform;
    }
    #endregion

    #region "Метод для загрузки уровней"
    /// <summary>
    /// Builds the tile grid for levels 1 to 8 under the "Terrain" object; any other level number
    /// falls to default and builds nothing.
    /// </summary>
    void LoadLevel(int level)
    {
        // Tiles sit one world unit apart: column j goes to x = j and row i to y = -i, so the grid
        // grows right and down from the origin.
        float xCoordinate = 0.0f, yCoordinate = 0.0f;
        // Num is the 1-based cell index across the 22 by 32 grid, empty cells included: row 2,
        // column 5 gives 2*32+5+1 = 70, so that tile is named "Terrain70" and sits at (5,-2).
        int Num = 1;
        switch (level)
        {
            case 1:
                // Rows 0 to 21 and columns 0 to 31 are read, so each LevelN map must hold at least
                // 22 rows of 32 cells.
                for (int i = 0; i <= 21; i++)
                {
                    for (int j = 0; j <= 31; j++)
                    {
                        
                        // LevPref turns the map cell into an index into LevelCreate.Prefs; 0 marks
                        // an empty cell and nothing is created there.
                        if (GameObject.Find("LevelCreate").GetComponent<LevelCreate>().LevPref(GameObject.Find("LevelCreate").GetComponent<MyMap>().Level1[i][j], 1) != 0)
                        {
                            // The chosen prefab must carry a MyID component, which receives the
                            // prefab index and the cell number below.
                            GameObject Level1 = Instantiate(GameObject.Find("LevelCreate").GetComponent<LevelCreate>().Prefs[GameObject.Find("LevelCreate").GetComponent<LevelCreate>().LevPref(GameObject.Find("LevelCreate").GetComponent<MyMap>().Level1[i][j], 1)], new Vector3(xCoordinate, yCoordinate, -1f), transform.rotation) as GameObject;
                            Level1.name = "Terrain" + Num;
                            Level1.transform.parent = GameObject.Find("Terrain").transform;
                            // Mark[0] keeps the prefab index and Place[0] the cell number, so each
                            // tile knows its type and grid slot.
                            Level1.GetComponent<MyID>().Mark[0] = GameObject.Find("LevelCreate").GetComponent<LevelCreate>().LevPref(GameObject.Find("LevelCreate").GetComponent<MyMap>().Level1[i][j], 1);
                            Level1.GetComponent<MyID>().Place[0] = Num;
                        }
                        // Num and x advance for every cell, filled or not, so cell numbers stay
                        // tied to grid positions.
                        Num++;
                        xCoordinate = xCoordinate + 1;
                    }
                    // End of a row: back to column 0 and one unit down.
                    xCoordinate = 0;
                    yCoordinate = yCoordinate - 1;
                }
                break;
            // Cases 2 to 8 repeat case 1 with their own MyMap field, Level2 through Level8.
            case 2:
                for (int i = 0; i <= 21; i++)
                {
                    for (int j = 0; j <= 31; j++)
                    {
                        
                        if (GameObject.Find("LevelCreate").GetComponent<LevelCreate>().LevPref(GameObject.Find("LevelCreate").GetComponent<MyMap>().Level2[i][j], 1) != 0)
                        {
                            GameObject Level2 = Instantiate(GameObject.Find("LevelCreate").GetComponent<LevelCreate>().Prefs[GameObject.Find("LevelCreate").GetComponent<LevelCreate>().LevPref(GameObject.Find("LevelCreate").GetComponent<MyMap>().Level2[i][j], 1)], new Vector3(xCoordinate, yCoordinate, -1f), transform.rotation) as GameObject;
                            Level2.name = "Terrain" + Num;
                            Level2.transform.parent = GameObject.Find("Terrain").transform;
                            Level2.GetComponent<MyID>().Mark[0] = GameObject.Find("LevelCreate").GetComponent<LevelCreate>().LevPref(GameObject.Find("LevelCreate").GetComponent<MyMap>().Level2[i][j], 1);
                            Level2.GetComponent<MyID>().Place[0] = Num;
                        }
                        Num++;
                        xCoordinate = xCoordinate + 1;
                    }
                    xCoordinate = 0;
                    yCoordinate = yCoordinate - 1;
                }
                break;
            case 3:
                for (int i = 0; i <= 21; i++)
                {
                    for (int j = 0; j <= 31; j++)
                    {
                        
                        if (GameObject.Find("LevelCreate").GetComponent<LevelCreate>().LevPref(GameObject.Find("LevelCreate").GetComponent<MyMap>().Level3[i][j], 1) != 0)
                        {
                            GameObject Level3 = Instantiate(GameObject.Find("LevelCreate").GetComponent<LevelCreate>().Prefs[GameObject.Find("LevelCreate").GetComponent<LevelCreate>().LevPref(GameObject.Find("LevelCreate").GetComponent<MyMap>().Level3[i][j], 1)], new Vector3(xCoordinate, yCoordinate, -1f), transform.rotation) as GameObject;
                            Level3.name = "Terrain" + Num;
                            Level3.transform.parent = GameObject.Find("Terrain").transform;
                            Level3.GetComponent<MyID>().Mark[0] = GameObject.Find("LevelCreate").GetComponent<LevelCreate>().LevPref(GameObject.Find("LevelCreate").GetComponent<MyMap>().Level3[i][j], 1);
                            Level3.GetComponent<MyID>().Place[0] = Num;
                        }
                        Num++;
                        xCoordinate = xCoordinate + 1;
                    }
                    xCoordinate = 0;
                    yCoordinate = yCoordinate - 1;
                }
                break;
            case 4:
                for (int i = 0; i <= 21; i++)
                {
                    for (int j = 0; j <= 31; j++)
                    {
                        
                        if (GameObject.Find("LevelCreate").GetComponent<LevelCreate>().LevPref(GameObject.Find("LevelCreate").GetComponent<MyMap>().Level4[i][j], 1) != 0)
                        {
                            GameObject Level4 = Instantiate(GameObject.Find("LevelCreate").GetComponent<LevelCreate>().Prefs[GameObject.Find("LevelCreate").GetComponent<LevelCreate>().LevPref(GameObject.Find("LevelCreate").GetComponent<MyMap>().Level4[i][j], 1)], new Vector3(xCoordinate, yCoordinate, -1f), transform.rotation) as GameObject;
                            Level4.name = "Terrain" + Num;
                            Level4.transform.parent = GameObject.Find("Terrain").transform;
                            Level4.GetComponent<MyID>().Mark[0] = GameObject.Find("LevelCreate").GetComponent<LevelCreate>().LevPref(GameObject.Find("LevelCreate").GetComponent<MyMap>().Level4[i][j], 1);
                            Level4.GetComponent<MyID>().Place[0] = Num;
                        }
                        Num++;
                        xCoordinate = xCoordinate + 1;
                    }
                    xCoordinate = 0;
                    yCoordinate = yCoordinate - 1;
                }
                break;
            case 5:
                for (int i = 0; i <= 21; i++)
                {
                    for (int j = 0; j <= 31; j++)
                    {
                        
                        if (GameObject.Find("LevelCreate").GetComponent<LevelCreate>().LevPref(GameObject.Find("LevelCreate").GetComponent<MyMap>().Level5[i][j], 1) != 0)
                        {
                            GameObject Level5 = Instantiate(GameObject.Find("LevelCreate").GetComponent<LevelCreate>().Prefs[GameObject.Find("LevelCreate").GetComponent<LevelCreate>().LevPref(GameObject.Find("LevelCreate").GetComponent<MyMap>().Level5[i][j], 1)], new Vector3(xCoordinate, yCoordinate, -1f), transform.rotation) as GameObject;
                            Level5.name = "Terrain" + Num;
                            Level5.transform.parent = GameObject.Find("Terrain").transform;
                            Level5.GetComponent<MyID>().Mark[0] = GameObject.Find("LevelCreate").GetComponent<LevelCreate>().LevPref(GameObject.Find("LevelCreate").GetComponent<MyMap>().Level5[i][j], 1);
                            Level5.GetComponent<MyID>().Place[0] = Num;
                        }
                        Num++;
                        xCoordinate = xCoordinate + 1;
                    }
                    xCoordinate = 0;
                    yCoordinate = yCoordinate - 1;
                }
                break;
            case 6:
                for (int i = 0; i <= 21; i++)
                {
                    for (int j = 0; j <= 31; j++)
                    {
                        
                        if (GameObject.Find("LevelCreate").GetComponent<LevelCreate>().LevPref(GameObject.Find("LevelCreate").GetComponent<MyMap>().Level6[i][j], 1) != 0)
                        {
                            GameObject Level6 = Instantiate(GameObject.Find("LevelCreate").GetComponent<LevelCreate>().Prefs[GameObject.Find("LevelCreate").GetComponent<LevelCreate>().LevPref(GameObject.Find("LevelCreate").GetComponent<MyMap>().Level6[i][j], 1)], new Vector3(xCoordinate, yCoordinate, -1f), transform.rotation) as GameObject;
                            Level6.name = "Terrain" + Num;
                            Level6.transform.parent = GameObject.Find("Terrain").transform;
                            Level6.GetComponent<MyID>().Mark[0] = GameObject.Find("LevelCreate").GetComponent<LevelCreate>().LevPref(GameObject.Find("LevelCreate").GetComponent<MyMap>().Level6[i][j], 1);
                            Level6.GetComponent<MyID>().Place[0] = Num;
                        }
                        Num++;
                        xCoordinate = xCoordinate + 1;
                    }
                    xCoordinate = 0;
                    yCoordinate = yCoordinate - 1;
                }
                break;
            case 7:
                for (int i = 0; i <= 21; i++)
                {
                    for (int j = 0; j <= 31; j++)
                    {
                        
                        if (GameObject.Find("LevelCreate").GetComponent<LevelCreate>().LevPref(GameObject.Find("LevelCreate").GetComponent<MyMap>().Level7[i][j], 1) != 0)
                        {
                            GameObject Level7 = Instantiate(GameObject.Find("LevelCreate").GetComponent<LevelCreate>().Prefs[GameObject.Find("LevelCreate").GetComponent<LevelCreate>().LevPref(GameObject.Find("LevelCreate").GetComponent<MyMap>().Level7[i][j], 1)], new Vector3(xCoordinate, yCoordinate, -1f), transform.rotation) as GameObject;
                            Level7.name = "Terrain" + Num;
                            Level7.transform.parent = GameObject.Find("Terrain").transform;
                            Level7.GetComponent<MyID>().Mark[0] = GameObject.Find("LevelCreate").GetComponent<LevelCreate>().LevPref(GameObject.Find("LevelCreate").GetComponent<MyMap>().Level7[i][j], 1);
                            Level7.GetComponent<MyID>().Place[0] = Num;
                        }
                        Num++;
                        xCoordinate = xCoordinate + 1;
                    }
                    xCoordinate = 0;
                    yCoordinate = yCoordinate - 1;
                }
                break;
            case 8:
                for (int i = 0; i <= 21; i++)
                {
                    for (int j = 0; j <= 31; j++)
                    {
                        
                        if (GameObject.Find("LevelCreate").GetComponent<LevelCreate>().LevPref(GameObject.Find("LevelCreate").GetComponent<MyMap>().Level8[i][j], 1) != 0)
                        {
                            GameObject Level8 = Instantiate(GameObject.Find("LevelCreate").GetComponent<LevelCreate>().Prefs[GameObject.Find("LevelCreate").GetComponent<LevelCreate>().LevPref(GameObject.Find("LevelCreate").GetComponent<MyMap>().Level8[i][j], 1)], new Vector3(xCoordinate, yCoordinate, -1f), transform.rotation) as GameObject;
                            Level8.name = "Terrain" + Num;
                            Level8.transform.parent = GameObject.Find("Terrain").transform;
                            Level8.GetComponent<MyID>().Mark[0] = GameObject.Find("LevelCreate").GetComponent<LevelCreate>().LevPref(GameObject.Find("LevelCreate").GetComponent<MyMap>().Level8[i][j], 1);
                            Level8.GetComponent<MyID>().Place[0] = Num;
                        }
                        Num++;
                        xCoordinate = xCoordinate + 1;
                    }
                    xCoordinate = 0;
                    yCoordinate = yCoordinate - 1;
                }
                break;
            default:
                break;
        }
    }
    #endregion

    /// <summary>
    /// Starts a level only while LevelRun is false. Order matters: the Level container and effect
    /// come first, LoadLevel fills the grid while GameCreate is false, then LevelCreate starts the
    /// game, and only after that are Diamond-tagged objects collected and the start effect handed
    /// to the Drago-tagged object, since both look up tagged objects after the build.
    /// </summary>
    public void CreateLevel(int level, Sprite fon, GameObject specialEffects, AudioClip clipForThisLevel)
    {
        if(!LevelRun)
        {
            ClipForThisLevel = clipForThisLevel;
            // The energy bar restarts with 184 seconds, full width 19 and a fixed position, and
            // its Energy component is enabled before GoEnergy is set at the end.
            GameObject.Find("Energy").GetComponent<Energy>().MyTime = 184.0f;
            GameObject.Find("Energy").GetComponent<Energy>().EnergyTime = 184.0f;
            GameObject.Find("Energy").transform.localScale = new Vector2(19, GameObject.Find("Energy").transform.localScale.y);
            GameObject.Find("Energy").transform.position = new Vector3(14, -14.79f, -160.1f);
            GameObject.Find("Energy").GetComponent<Energy>().enabled = true;
            // Lives show here without a prefix, while Scores writes them with a leading ":".
            GameObject.Find("Life_Text").GetComponent<TextMesh>().text = "" + Life;
            GameObject.Find("Life_Text_S").GetComponent<TextMesh>().text = "" + Life;
            if(!Level)
            {
                // The container prefab is loaded once and cached in Level for later levels.
                Level = (GameObject) Resources.Load("Level");
            }
    
            GameObject Lev = Instantiate(Level, new Vector3(0.0f, 0.0f, 0.0f), transform.rotation) as GameObject;
            Lev.name = "Level";
            GameObject.Find("fon").GetComponent<SpriteRenderer>().sprite = fon;
            AddSpecialEffects(specialEffects);
    
            // Levels below 10 get a leading zero: 3 shows "03", 12 shows "12".
            if (level < 10)
            {
                GameObject.Find("Level_Text").GetComponent<TextMesh>().text = "0"+level;
                GameObject.Find("Level_Text_S").GetComponent<TextMesh>().text = "0"+level;
            }
            else
            {
                GameObject.Find("Level_Text").GetComponent<TextMesh>().text = "" + level;
                GameObject.Find("Level_Text_S").GetComponent<TextMesh>().text = "" + level;
            }
            // LevelCreate receives the stored lives and score before the map is built, so its
            // counters start from the running totals.
            GameObject.Find("LevelCreate").GetComponent<LevelCreate>().Life = Life; 
            GameObject.Find("LevelCreate").GetComponent<LevelCreate>().Score = HiScore;
            // GameCreate stays false while LoadLevel instantiates the tiles and turns true just
            // before StartMyGame.
            GameObject.Find("LevelCreate").GetComponent<LevelCreate>().GameCreate = false;
            LoadLevel(level);
            GameObject.Find("LevelCreate").GetComponent<LevelCreate>().GameCreate = true;
            GameObject.Find("LevelCreate").GetComponent<LevelCreate>().StartMyGame();
            GameObject.Find("LevelCreate").GetComponent<LevelCreate>().DataAlmaz();
            // Collected after LoadLevel and DataAlmaz so the array holds the diamonds of the new
            // map.
            GameObject.Find("LevelCreate").GetComponent<LevelCreate>().AObjects = GameObject.FindGameObjectsWithTag("Diamond");
            GameObject.Find("Grava_Text").GetComponent<TextMesh>().text = "00";
            GameObject.Find("Grava_Text_S").GetComponent<TextMesh>().text = "00";
            // Formatting uses LevelCreate's own Scores method on LevelCreate's Score, not the
            // Scores method of this class.
            GameObject.Find("Score_Text").GetComponent<TextMesh>().text = GameObject.Find("LevelCreate").GetComponent<LevelCreate>().Scores(GameObject.Find("LevelCreate").GetComponent<LevelCreate>().Score);
            GameObject.Find("Score_Text_S").GetComponent<TextMesh>().text = GameObject.Find("LevelCreate").GetComponent<LevelCreate>().Scores(GameObject.Find("LevelCreate").GetComponent<LevelCreate>().Score);
            StopGame = false;
            NowLevel = level;
            // The start effect is loaded from Resources "TimeOut" once and handed to the object
            // tagged "Drago", which must exist by now.
            if(!StartEfectDrago)
            {
                StartEfectDrago = (GameObject) Resources.Load("TimeOut");
            }
            GameObject.FindGameObjectWithTag("Drago").GetComponent<ActionsDrago>().AddSpecialEffects(StartEfectDrago);
            // The start sound plays only with sound on and is loaded from Resources "teleport" on
            // first use.
            if (SoundOn == 1)
            {
                if(!StartSoundDrago)
                {
                    StartSoundDrago = (AudioClip)Resources.Load("teleport");
                }
                AudioSource.PlayClipAtPoint(StartSoundDrago, transform.position);
            }

            // levelcreate tells the caller in Update that the level was built so it can switch
            // music; ThisGame keeps the intro branch of Update from firing.
            levelcreate = true;
            ThisGame = true;
            GameObject.Find("Energy").GetComponent<Energy>().GoEnergy = true;
            // Disabling Press_any_key on both texts ends the between-level prompt.
            GameObject.Find("Press any key").GetComponent<Press_any_key>().enabled = false;
            GameObject.Find("Press any key_S").GetComponent<Press_any_key>().enabled = false;
        }
    }

    /// <summary>
    /// Formats a score as six digits with leading zeros, e.g. 42 becomes "000042" and 12345 becomes
    /// "012345". From 1,000,000 up it clamps HiScore to 999999 and returns "999999" whatever score
    /// was passed.
    /// </summary>
    public string Scores(int score)
    {
        // Side effect: one extra life whenever HiScore is below 10000, the passed score is above
        // 10000 and Life is below 9, so this path never raises lives past 9. For example HiScore
        // 9800 with score 10500 and 5 lives gives 6; every call meeting the condition adds one.
        if(HiScore < 10000 && score > 10000 && Life < 9)
        {
            Life++;
            GameObject.Find("Life_Text").GetComponent<TextMesh>().text = ":" + Life;
            GameObject.Find("Life_Text_S").GetComponent<TextMesh>().text = ":" + Life;
        }
        // Exactly 10000 falls through to the under-100000 branch and returns "010000".
        if (score < 10)
        {
            return "00000" + score ;
        }
        else if(score < 100)
        {
            return "0000" + score;
        }
        else if(score < 1000)
        {
            return "000" + score;
        }
        else if(score < 10000)
        {
            return "00" + score;
        }
        else if(score < 100000)
        {
            return "0" + score;
        }
        else if(score < 1000000)
        {
            return "" + score; 
        }
        else 
        {
            HiScore = 999999;
            return "999999";
        }
    }

    /// <summary>
    /// Prepares the between-level screen: plays a random short jingle, enables the key prompt,
    /// fills in the next level number, lives and score, and moves the "plita" object to z -170.
    /// Update then waits for any key while GoTimeBetweenLevel is true.
    /// </summary>
    public void BetweenLevel()
    {
        // Disabling the camera AudioSource, changing its clip and enabling it again restarts
        // playback with the new clip when the source plays on awake.
        GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled = false;
        // Random.Range with ints excludes the upper bound, so j is 0 to 5; clip j loads from
        // "e_short" plus j+1, e.g. j = 2 loads "e_short3".
        int j = Random.Range(0,6);
        // All six slots are cleared first, so the check below passes each time and the chosen clip
        // is loaded again from Resources on every call.
        e_short[0] = null;
        e_short[1] = null;
        e_short[2] = null;
        e_short[3] = null;
        e_short[4] = null;
        e_short[5] = null;
        if(!e_short[j])
        {
            e_short[j] = (AudioClip)Resources.Load("e_short" + (j+1));
        }
        GameObject.Find("Main Camera").GetComponent<AudioSource>().clip = e_short[j];
        GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled = true;
        GameObject.Find("Press any key").GetComponent<Press_any_key>().enabled = true;
        GameObject.Find("Press any key_S").GetComponent<Press_any_key>().enabled = true;
        GoTimeBetweenLevel = true;
        // The shown number is the next level: after level 9, NowLevel+1 is 10 and prints "10";
        // after level 4 it prints "05".
        if(NowLevel+1 > 9)
        {
            GameObject.Find("NameLevel").GetComponent<TextMesh>().text = ""+(NowLevel+1);
            GameObject.Find("NameLevel_S").GetComponent<TextMesh>().text = ""+(NowLevel+1);
        }
        else
        {
            GameObject.Find("NameLevel").GetComponent<TextMesh>().text = "0" + (NowLevel + 1); 
            GameObject.Find("NameLevel_S").GetComponent<TextMesh>().text = "0" + (NowLevel + 1); 
        }
        GameObject.Find("NameLife").GetComponent<TextMesh>().text = "" + Life;
        GameObject.Find("NameLife_S").GetComponent<TextMesh>().text = "" + Life;
        // Scores is passed HiScore itself, so its bonus condition cannot hold here, though a
        // HiScore of 1,000,000 or more is clamped by these calls.
        GameObject.Find("NameScore").GetComponent<TextMesh>().text = "" + Scores(HiScore);
        GameObject.Find("NameScore_S").GetComponent<TextMesh>().text = "" + Scores(HiScore);
        GameObject.Find("plita").transform.position = new Vector3(14.0f,-10.81f,-170); 
    }

    /// <summary>
    /// Locks levels 1 to level: the "m" mesh appears while the normal label, its "_S" text and its
    /// collider are hidden. A level of 0 or less does nothing; each LevelN, LevelNm and LevelN_S
    /// object must exist.
    /// </summary>
    public void ClosedLevel(int level)
    {
        for(int i = 1; i <= level; i++)
        {
            GameObject.Find("Level" + i + "m").GetComponent<MeshRenderer>().enabled = true;
            GameObject.Find("Level" + i).GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("Level" + i).GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("Level" + i + "_S").GetComponent<MeshRenderer>().enabled = false;
        }
    }

    /// <summary>
    /// Reverse of ClosedLevel for levels 1 to level: hides the "m" mesh, shows the normal label and
    /// its "_S" text and enables the collider so the level can be clicked.
    /// </summary>
    public void OpenLevel(int level)
    {
        for(int i = 1; i <= level; i++)
        {
            GameObject.Find("Level" + i + "m").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("Level" + i).GetComponent<MeshRenderer>().enabled = true;
            GameObject.Find("Level" + i).GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("Level" + i + "_S").GetComponent<MeshRenderer>().enabled = true;
        }
    }

    #region "Update"
    /// <summary>
    /// Checks run in a fixed order each frame and several can act in the same frame; an end branch
    /// that sets ScreenLoss lets a later key press rebuild the level.
    /// </summary>
    void Update () {

        // Without an object tagged "Drago" the energy sound is muted; the check also needs an
        // "Energy" object, so screens without one skip it.
        if(!GameObject.FindGameObjectWithTag("Drago") && GameObject.Find("Energy") )
        {
            GameObject.Find("Energy").GetComponent<AudioSource>().mute = true;
        }
        // The next level's data comes from the object named "Level" plus the number, e.g.
        // "Level3", the same objects ClosedLevel and OpenLevel toggle. Its Levels component
        // supplies number, background, effect name and music name, and the effect and music load
        // from Resources by those names.
        if(GoTimeBetweenLevel && Input.anyKeyDown && !PartOrbVisible)
        {
            // timelevel is the level to build, one past the level just finished.
            TimeBetweenLevel = 5.0f;
            timelevel = NowLevel+1;
            CreateLevel(GameObject.Find("Level" + timelevel).GetComponent<Levels>().NumLevel, GameObject.Find("Level" + timelevel).GetComponent<Levels>().Fon, (GameObject)Resources.Load(GameObject.Find("Level" + timelevel).GetComponent<Levels>().SpecialEffectsName), (AudioClip)Resources.Load(GameObject.Find("Level" + timelevel).GetComponent<Levels>().MusicName));
            
            // levelcreate is true only when CreateLevel actually ran; if LevelRun blocked it,
            // GoTimeBetweenLevel stays set and the next key press tries again.
            if(levelcreate)
            {
                GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled = false;
                GameObject.Find("Main Camera").GetComponent<AudioSource>().clip = ClipForThisLevel;
                GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled = true;
                levelcreate = false;
                GoTimeBetweenLevel = false;
            }
        }
        // Retry after a loss rebuilds level NowLevel with the same lookup; ScreenLoss is cleared
        // even when CreateLevel did nothing.
        if(ScreenLoss && Input.anyKeyDown)
        {
            CreateLevel(GameObject.Find("Level"+NowLevel).GetComponent<Levels>().NumLevel, GameObject.Find("Level"+NowLevel).GetComponent<Levels>().Fon, (GameObject)Resources.Load(GameObject.Find("Level" + NowLevel).GetComponent<Levels>().SpecialEffectsName), (AudioClip)Resources.Load(GameObject.Find("Level" + NowLevel).GetComponent<Levels>().MusicName));
            if(levelcreate)
            {
                GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled = false;
                GameObject.Find("Main Camera").GetComponent<AudioSource>().clip = ClipForThisLevel;
                GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled = true;
                levelcreate = false;
                GoTimeBetweenLevel = false;
            }
            ScreenLoss = false;
        }
        // When TimeDeath runs out the level is torn down: panel, camera and plita return to their
        // saved places, a random jingle plays, the summary shows the current level rather than the
        // next one plus lives and score, and ScreenLoss waits for a key. The effect, the FireDrago
        // object and the Level container are destroyed last.
        if(DeathDrago)
        {
            TimeDeath -= Time.deltaTime;
            if(TimeDeath <= 0)
            {
           
                GameObject.Find("panel_levels").transform.position = Panel;
                GameObject.Find("CameraControl").transform.position = CameraControl;
                GameObject.Find("plita").transform.position = new Vector3(14.0f,-10.81f,-170); 
                // The countdown is reset to 2 seconds for the next time a branch starts.
                TimeDeath = 2.0f;
                GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled = false;
                // Same random jingle choice as BetweenLevel, including clearing all six slots
                // before loading.
                int j = Random.Range(0,6);
                e_short[0] = null;
                e_short[1] = null;
                e_short[2] = null;
                e_short[3] = null;
                e_short[4] = null;
                e_short[5] = null;
                if(!e_short[j])
                {
                    e_short[j] = (AudioClip)Resources.Load("e_short" + (j+1));
                }
                GameObject.Find("Main Camera").GetComponent<AudioSource>().clip = e_short[j];
                GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled = true;
                if(NowLevel > 9)
                {
                    GameObject.Find("NameLevel").GetComponent<TextMesh>().text = ""+ NowLevel;
                    GameObject.Find("NameLevel_S").GetComponent<TextMesh>().text = ""+ NowLevel;
                }
                else
                {
                    GameObject.Find("NameLevel").GetComponent<TextMesh>().text = "0" + NowLevel; 
                    GameObject.Find("NameLevel_S").GetComponent<TextMesh>().text = "0" + NowLevel; 
                }
                GameObject.Find("NameLife").GetComponent<TextMesh>().text = "" + Life;
                GameObject.Find("NameLife_S").GetComponent<TextMesh>().text = "" + Life;
                GameObject.Find("NameScore").GetComponent<TextMesh>().text = "" + Scores(HiScore);
                GameObject.Find("NameScore_S").GetComponent<TextMesh>().text = "" + Scores(HiScore);
                GameObject.Find("plita").transform.position = new Vector3(14.0f,-10.81f,-170); 
                GameObject.Find("panel_levels").transform.position = Panel;
                GameObject.Find("CameraControl").transform.position = CameraControl;
                DeathDrago = false;
                ScreenLoss = true;
                Destroy(GameObject.Find("specialEffects"));
                Destroy(GameObject.Find("FireDrago"));
                Destroy(GameObject.Find("Level"));
            }
        }
        // Game over: the same teardown as a loss, but the lose clip plays, the GameOver component
        // takes over with Go set, and no retry flag is raised.
        if(RealyDeathDrago)
        {
            TimeDeath -= Time.deltaTime;
            if(TimeDeath <= 0)
            {
          
                GameObject.Find("panel_levels").transform.position = Panel;
                GameObject.Find("CameraControl").transform.position = CameraControl;
                GameObject.Find("plita").transform.position = new Vector3(14.0f,-10.81f,-170); 
                TimeDeath = 2.0f;
                GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled = false;
                // The lose clip is loaded from Resources "e-lose" on first use and cached in
                // ELose.
                if(!ELose)
                {
                    ELose = (AudioClip)Resources.Load("e-lose");
                }
                GameObject.Find("Main Camera").GetComponent<AudioSource>().clip = ELose;
                GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled = true;
                // The summary captions are copied into the GameOver component before being blanked
                // below, so this order must be kept.
                GameObject.Find("GameOver").GetComponent<GameOver>().Level = GameObject.Find("NameL").GetComponent<TextMesh>().text; 
                GameObject.Find("GameOver").GetComponent<GameOver>().Life = GameObject.Find("NameLi").GetComponent<TextMesh>().text; 

                GameObject.Find("NameL").GetComponent<TextMesh>().text = ""; 
                GameObject.Find("NameLS").GetComponent<TextMesh>().text = ""; 
                GameObject.Find("NameLi").GetComponent<TextMesh>().text = ""; 
                GameObject.Find("NameLiS").GetComponent<TextMesh>().text = ""; 

                // Reads Language through the "Game_DB" object rather than this field; the Russian
                // or English game-over text is chosen for values 1 or 0, and any other value shows
                // neither.
                if(GameObject.Find("Game_DB").GetComponent<Game_DB>().Language == 1)
                {
                    GameObject.Find("GameOverBadRusText").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("GameOverBadRusText_S").GetComponent<MeshRenderer>().enabled = true;
                }
                else if (GameObject.Find("Game_DB").GetComponent<Game_DB>().Language == 0)
                {
                    GameObject.Find("GameOverBadEngText").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("GameOverBadEngText_S").GetComponent<MeshRenderer>().enabled = true;
                }
                
                if(NowLevel > 9)
                {
                    GameObject.Find("NameLevel").GetComponent<TextMesh>().text = ""; 
                    GameObject.Find("NameLevel_S").GetComponent<TextMesh>().text = ""; 
                }
                else
                {
                    GameObject.Find("NameLevel").GetComponent<TextMesh>().text = ""; 
                    GameObject.Find("NameLevel_S").GetComponent<TextMesh>().text = ""; 
                }
                GameObject.Find("NameLife").GetComponent<TextMesh>().text = ""; 
                GameObject.Find("NameLife_S").GetComponent<TextMesh>().text = ""; 
                // Only the score value stays filled on the game-over screen.
                GameObject.Find("NameScore").GetComponent<TextMesh>().text = "" + Scores(HiScore);
                GameObject.Find("NameScore_S").GetComponent<TextMesh>().text = "" + Scores(HiScore);
                GameObject.Find("plita").transform.position = new Vector3(14.0f,-10.81f,-170); 
                GameObject.Find("panel_levels").transform.position = Panel;
                GameObject.Find("CameraControl").transform.position = CameraControl;
                RealyDeathDrago = false;
                GameObject.Find("GameOver").GetComponent<GameOver>().Go = true;
                Destroy(GameObject.Find("specialEffects"));
                Destroy(GameObject.Find("FireDrago"));
                Destroy(GameObject.Find("Level"));
            }
        }
        // Win: sets LastVideo, plays the win clip, hands the summary captions and the key prompt
        // text to GameWin, blanks every summary text, then starts GameWin with Go and tears the
        // level down like the other branches.
        if(DragoWin)
        {
            TimeDeath -= Time.deltaTime;
            if(TimeDeath <= 0)
            {
                LastVideo = true;
                GameObject.Find("panel_levels").transform.position = Panel;
                GameObject.Find("CameraControl").transform.position = CameraControl;
                GameObject.Find("plita").transform.position = new Vector3(14.0f,-10.81f,-170); 
                TimeDeath = 2.0f;
                GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled = false;
                if(!EWin)
                {
                    EWin = (AudioClip)Resources.Load("e-win");
                }
                GameObject.Find("Main Camera").GetComponent<AudioSource>().clip = EWin;
                GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled = true;
                // All four texts are saved to GameWin before being cleared; moving the clearing
                // above would hand over empty strings.
                GameObject.Find("GameWin").GetComponent<GameWin>().Level = GameObject.Find("NameL").GetComponent<TextMesh>().text; 
                GameObject.Find("GameWin").GetComponent<GameWin>().Life = GameObject.Find("NameLi").GetComponent<TextMesh>().text; 
                GameObject.Find("GameWin").GetComponent<GameWin>().Score = GameObject.Find("NameS").GetComponent<TextMesh>().text; 
                GameObject.Find("GameWin").GetComponent<GameWin>().PAK = GameObject.Find("Press any key").GetComponent<TextMesh>().text;
                GameObject.Find("NameL").GetComponent<TextMesh>().text = ""; 
                GameObject.Find("NameLS").GetComponent<TextMesh>().text = ""; 
                GameObject.Find("NameLi").GetComponent<TextMesh>().text = ""; 
                GameObject.Find("NameLiS").GetComponent<TextMesh>().text = "";
                Debug.Log(GameObject.Find("NameS").GetComponent<TextMesh>().text);
                GameObject.Find("NameS").GetComponent<TextMesh>().text = "";
                Debug.Log(GameObject.Find("NameS").GetComponent<TextMesh>().text);
                
                GameObject.Find("NameSS").GetComponent<TextMesh>().text = "";
                if(NowLevel > 9)
                {
                    GameObject.Find("NameLevel").GetComponent<TextMesh>().text = ""; 
                    GameObject.Find("NameLevel_S").GetComponent<TextMesh>().text = ""; 
                }
                else
                {
                    GameObject.Find("NameLevel").GetComponent<TextMesh>().text = ""; 
                    GameObject.Find("NameLevel_S").GetComponent<TextMesh>().text = ""; 
                }
                GameObject.Find("NameLife").GetComponent<TextMesh>().text = ""; 
                GameObject.Find("NameLife_S").GetComponent<TextMesh>().text = ""; 
                GameObject.Find("NameScore").GetComponent<TextMesh>().text = ""; 
                GameObject.Find("NameScore_S").GetComponent<TextMesh>().text = "";
                
                GameObject.Find("Press any key").GetComponent<TextMesh>().text = "";
                GameObject.Find("Press any key_S").GetComponent<TextMesh>().text = "";
                GameObject.Find("plita").transform.position = new Vector3(14.0f,-10.81f,-170); 
                GameObject.Find("panel_levels").transform.position = Panel;
                GameObject.Find("CameraControl").transform.position = CameraControl;
                DragoWin = false;
                GameObject.Find("GameWin").GetComponent<GameWin>().Go = true;
                Destroy(GameObject.Find("specialEffects"));
                Destroy(GameObject.Find("FireDrago"));
                Destroy(GameObject.Find("Level"));
            }
        }
        // The Pause key toggles StopGame and the localized indicator in any state; the audio and
        // particle pause itself happens further down and only while a level exists.
        if(Input.GetKeyDown(KeyCode.Pause))
        {
            if(!StopGame)
            {
                if(Language == 0)
                {
                    GameObject.Find("Pause_Ind").GetComponent<TextMesh>().text = "Pause";
                    GameObject.Find("Pause_Ind_S").GetComponent<TextMesh>().text = "Pause";
                    GameObject.Find("Pause_Ind").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("Pause_Ind_S").GetComponent<MeshRenderer>().enabled = true;
                }
                else if(Language == 1)
                {
                    GameObject.Find("Pause_Ind").GetComponent<TextMesh>().text = "Пауза";
                    GameObject.Find("Pause_Ind_S").GetComponent<TextMesh>().text = "Пауза";
                    GameObject.Find("Pause_Ind").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("Pause_Ind_S").GetComponent<MeshRenderer>().enabled = true;
                }
                StopGame = true;
            }
            else
            {
                StopGame = false;
                GameObject.Find("Pause_Ind").GetComponent<MeshRenderer>().enabled = false;  
                GameObject.Find("Pause_Ind_S").GetComponent<MeshRenderer>().enabled = false;   
            }
        }
        // One Escape press runs through several branches; the local ExitApplication records that a
        // branch already acted so later branches skip. In order: dismiss the main-menu question,
        // handle the in-level quit question, return to the main menu once the level is gone, open
        // the main-menu question, dismiss the quit question during a pause.
        if (Input.GetKeyDown(KeyCode.Escape))  
        {
            bool ExitApplication = false;
            // With the "Sure?" question open, Escape dismisses it by moving the Questionnaire to z
            // -1500.
            if(ExitGame && !ExitApplication)
            {
                ExitApplication = true;
                Debug.Log("dfsf");
                ExitGame = false;
                GameObject.Find("Questionnaire").transform.position = new Vector3(GameObject.Find("Questionnaire").transform.position.x,GameObject.Find("Questionnaire").transform.position.y,-1500);
            }
            // In-level branch: needs the level container, a Drago-tagged object,
            // MainButtons.Creators false on the Creators object, the main menu hidden and no
            // pause.
            if(GameObject.Find("Level") && !GameObject.Find("Creators").GetComponent<MainButtons>().Creators && !MainPlita && !ExitApplication && GameObject.FindWithTag("Drago") && !StopGame)
            {
                ExitApplication = true;
                if(QuestionnaireExit)
                {
                    GameObject.Find("Questionnaire").transform.position = new Vector3(GameObject.Find("Questionnaire").transform.position.x,GameObject.Find("Questionnaire").transform.position.y,-1500);
                    StopGame = false;
                    QuestionnaireExit = false;
                }
                else if(GameObject.Find("Level")  && GameObject.Find("LevelCreate").GetComponent<TimeForLevel>().MyTime < 0.95f)
                {
                    if(GameObject.Find("Questionnaire").transform.position.z < 1000 && GameObject.FindWithTag("Drago") && !StopGame)
                    {
                        StopGame = true;
                        QuestionnaireExit = true;
                        if(Language == 0)
                        {
                            GameObject.Find("Question").GetComponent<TextMesh>().text = "Quit?";
                            GameObject.Find("Question_S").GetComponent<TextMesh>().text = "Quit?";
                        }
                        else if(Language == 1)
                        {
                            GameObject.Find("Question").GetComponent<TextMesh>().text = "Выйти?";
                            GameObject.Find("Question_S").GetComponent<TextMesh>().text = "Выйти?";
                        }
                        GameObject.Find("Questionnaire").transform.position = new Vector3(GameObject.Find("Questionnaire").transform.position.x,GameObject.Find("Questionnaire").transform.position.y,-190.5f);
                    }
                }
            }
            // Returns to the main menu once no level container exists: the menu flag is set, orb
            // sound or visuals come back for PartOrb 0 or 4, the summary texts are hidden and the
            // menu buttons shown.
            if(!GameObject.Find("Creators").GetComponent<MainButtons>().Creators && !GameObject.Find("Level") && !MainPlita)
            {
                MainPlita = true;
                ExitApplication = true;
                // With no parts and only level 1 open, the full orb returns with its animation
                // and, with sound on, its audio; with all four parts only its audio is unmuted
                // when sound is on.
                if(PartOrb == 0 || PartOrb == 4)
                {
                    if(PartOrb == 0)
                    {
                        if(LevelsOpen < 2)
                        {
                            if(GameObject.Find("Game_DB").GetComponent<Game_DB>().SoundOn == 1)
                            {
                                GameObject.Find("OrbEnergy").GetComponent<AudioSource>().mute = false;
                            }
                            GameObject.Find("Orb").GetComponent<SpriteRenderer>().sprite = GameObject.Find("Game_DB").GetComponent<Intro>().NormalOrb;
                            GameObject.Find("OrbEnergy").GetComponent<SpriteRenderer>().sprite = GameObject.Find("Game_DB").GetComponent<Intro>().Energy;
                            GameObject.Find("OrbEnergy").GetComponent<Animator>().enabled = true;
                        }
                    }
                    else if(PartOrb == 4)
                    {
                        if(GameObject.Find("Game_DB").GetComponent<Game_DB>().SoundOn == 1)
                        {
                            GameObject.Find("OrbEnergy").GetComponent<AudioSource>().mute = false;
                        }
                    }
                }
                GameObject.Find("Press any key_S").GetComponent<MeshRenderer>().enabled = false;
                GameObject.Find("NameLevel_S").GetComponent<MeshRenderer>().enabled = false;
                GameObject.Find("NameLife_S").GetComponent<MeshRenderer>().enabled = false;
                GameObject.Find("NameScore_S").GetComponent<MeshRenderer>().enabled = false;
                GameObject.Find("NameS").GetComponent<MeshRenderer>().enabled = false;
                GameObject.Find("NameLiS").GetComponent<MeshRenderer>().enabled = false;
                GameObject.Find("NameLS").GetComponent<MeshRenderer>().enabled = false;
                GameObject.Find("Press any key").GetComponent<MeshRenderer>().enabled = false;
                GameObject.Find("NameLevel").GetComponent<MeshRenderer>().enabled = false; 
                GameObject.Find("NameLife").GetComponent<MeshRenderer>().enabled = false; 
                GameObject.Find("NameScore").GetComponent<MeshRenderer>().enabled = false; 
                GameObject.Find("NameSS").GetComponent<MeshRenderer>().enabled = false;
                GameObject.Find("NameLi").GetComponent<MeshRenderer>().enabled = false;
                GameObject.Find("NameL").GetComponent<MeshRenderer>().enabled = false;
                GameObject.Find("Language").GetComponent<MeshRenderer>().enabled = true;
                GameObject.Find("Exit Game").GetComponent<MeshRenderer>().enabled = true;
                GameObject.Find("Creators").GetComponent<MeshRenderer>().enabled = true;
                GameObject.Find("NewGame").GetComponent<MeshRenderer>().enabled = true;
                GameObject.Find("Music On").GetComponent<MeshRenderer>().enabled = true;
                GameObject.Find("Sound On").GetComponent<MeshRenderer>().enabled = true;
                GameObject.Find("plita").transform.position = new Vector3(14.0f,-10.8f,-178);
                // Continue becomes usable only when more than one level is open; otherwise the
                // Continue_off text is shown in its place.
                if(LevelsOpen > 1)
                {
                    GameObject.Find("Continue").GetComponent<MeshRenderer>().enabled = true; 
                    GameObject.Find("Continue").GetComponent<VisibleCollider>().MainPlita = true;
                    GameObject.Find("Continue").GetComponent<VisibleText>().MainPlita = true;
                    GameObject.Find("Continue_S").GetComponent<VisibleText>().MainPlita = true;
                    GameObject.Find("Continue_off").GetComponent<VisibleText>().enabled = false;
                    GameObject.Find("Continue_off").GetComponent<MeshRenderer>().enabled = false;
                }
                else
                {
                    GameObject.Find("Continue").GetComponent<VisibleCollider>().MainPlita = false;
                    GameObject.Find("Continue").GetComponent<VisibleText>().MainPlita = false;
                    GameObject.Find("Continue_S").GetComponent<VisibleText>().MainPlita = false;
                    GameObject.Find("Continue_off").GetComponent<VisibleText>().enabled = true;
                    GameObject.Find("Continue_off").GetComponent<MeshRenderer>().enabled = true;
                }
            }
            if(Input.GetKeyUp(KeyCode.Escape))
            {
                ExitApplication = false; 
            }
            // On the main menu Escape opens the "Sure?" question unless one is already open or a
            // "Dark222" object exists.
            if(MainPlita && !GameObject.Find("Creators").GetComponent<MainButtons>().Creators && !ExitApplication)
            {
                if(GameObject.Find("Questionnaire").transform.position.z <1000 && !ExitGame && !GameObject.Find("Dark222"))
                {
                    if(Language == 0)
                    {
                        GameObject.Find("Question").GetComponent<TextMesh>().text = "Sure?";
                        GameObject.Find("Question_S").GetComponent<TextMesh>().text = "Sure?";
                    }
                    else if(Language == 1)
                    {
                        // The Russian question object is shrunk to 0.4 and shifted once; the scale
                        // check keeps later presses from shifting it again.
                        if(GameObject.Find("Questionf").transform.localScale.x >= 0.45f)
                        {
                            GameObject.Find("Questionf").transform.localScale = new Vector3(0.4f,0.4f,1);
                            GameObject.Find("Questionf").transform.position = new Vector3(GameObject.Find("Questionf").transform.position.x - 0.12f, GameObject.Find("Questionf").transform.position.y + 0.24f,GameObject.Find("Questionf").transform.position.z);
                        }
                        GameObject.Find("Question").GetComponent<TextMesh>().text = "Уверены?";
                        GameObject.Find("Question_S").GetComponent<TextMesh>().text = "Уверены?";
                    }
                    // Moving the Questionnaire to z -190.5 presents it; ExitGame lets the next
                    // Escape dismiss it.
                    GameObject.Find("Questionnaire").transform.position = new Vector3(GameObject.Find("Questionnaire").transform.position.x,GameObject.Find("Questionnaire").transform.position.y,-190.5f);
                    ExitGame = true;
                }
            }
            // During a pause inside a level, Escape dismisses the question, clears both pause
            // flags and moves the Questionnaire to z -1500.
            if(GameObject.Find("Level") && !GameObject.Find("Creators").GetComponent<MainButtons>().Creators && !MainPlita && !ExitApplication && GameObject.FindWithTag("Drago") && StopGame)
            {
                StopGame = false;
                QuestionnaireExit = false;
                ExitApplication = true;
                Debug.Log("aaaa");
                ExitGame = false;
                GameObject.Find("Questionnaire").transform.position = new Vector3(GameObject.Find("Questionnaire").transform.position.x,GameObject.Find("Questionnaire").transform.position.y,-1500);
            }
        }
        // Once the level container is gone and the menu is not active, the intro music starts;
        // setting ThisGame keeps it from restarting on later frames.
        if(!GameObject.Find("Level") && !ThisGame && !MainPlita)
        {
            ThisGame = true;
            GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled = false;

            if(!intro)
            {
                intro = (AudioClip)Resources.Load("intro");
            }
            GameObject.Find("Main Camera").GetComponent<AudioSource>().clip = intro;
            GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled = true;
            StopGame = false;

        }
        // M toggles music only during a level by muting the camera source and relabelling the
        // button; the label shift and collider size depend on the language.
        if(Input.GetKeyDown(KeyCode.M) && GameObject.Find("Level"))
        {
            if(MusicOn == 1)
            {
                GameObject.Find("Main Camera").GetComponent<AudioSource>().mute = true;
                if(Language == 0)
                {
                    GameObject.Find("Music Onf").transform.position = new Vector3(GameObject.Find("Music Onf").transform.position.x - 0.36f, GameObject.Find("Music Onf").transform.position.y, GameObject.Find("Music Onf").transform.position.z);
                    GameObject.Find("Music On").GetComponent<BoxCollider2D>().offset = new Vector2(62f,-5.7f);
                    GameObject.Find("Music On").GetComponent<BoxCollider2D>().size = new Vector2(123.2f,18.03f);
                    GameObject.Find("Music On").GetComponent<TextMesh>().text = "Music Off"; 
                    GameObject.Find("Music On_S").GetComponent<TextMesh>().text = "Music Off";
                    
                }
                else if(Language == 1)
                {
                    GameObject.Find("Music Onf").transform.position = new Vector3(GameObject.Find("Music Onf").transform.position.x - 0.84f, GameObject.Find("Music Onf").transform.position.y, GameObject.Find("Music Onf").transform.position.z);
                    GameObject.Find("Music On").GetComponent<BoxCollider2D>().offset = new Vector2(87f,-5.7f);
                    GameObject.Find("Music On").GetComponent<BoxCollider2D>().size = new Vector2(173.4f,18.03f);
                    GameObject.Find("Music On").GetComponent<TextMesh>().text = "Музыка Выкл"; 
                    GameObject.Find("Music On_S").GetComponent<TextMesh>().text = "Музыка Выкл";
                }
                // MusicOn changes only in memory here.
                MusicOn = 0;
            }
            else
            {
                // Turning music back on unmutes the source and toggles enabled so playback starts
                // again.
                MusicOn = 1;
                GameObject.Find("Main Camera").GetComponent<AudioSource>().mute = false;
                GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled = false;
                GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled = true;
                if(Language == 0)
                {
                    GameObject.Find("Music Onf").transform.position = new Vector3(GameObject.Find("Music Onf").transform.position.x + 0.36f, GameObject.Find("Music Onf").transform.position.y, GameObject.Find("Music Onf").transform.position.z);
                    GameObject.Find("Music On").GetComponent<BoxCollider2D>().offset = new Vector2(57.1f,-5.7f);
                    GameObject.Find("Music On").GetComponent<BoxCollider2D>().size = new Vector2(113.8f,18.03f);
                    GameObject.Find("Music On").GetComponent<TextMesh>().text = "Music On"; 
                    GameObject.Find("Music On_S").GetComponent<TextMesh>().text = "Music On";
                }
                else if(Language == 1)
                {
                    GameObject.Find("Music Onf").transform.position = new Vector3(GameObject.Find("Music Onf").transform.position.x + 0.84f, GameObject.Find("Music Onf").transform.position.y, GameObject.Find("Music Onf").transform.position.z);
                    GameObject.Find("Music On").GetComponent<BoxCollider2D>().offset = new Vector2(76.7f,-5.7f);
                    GameObject.Find("Music On").GetComponent<BoxCollider2D>().size = new Vector2(152.5f,18.03f);
                    GameObject.Find("Music On").GetComponent<TextMesh>().text = "Музыка Вкл"; 
                    GameObject.Find("Music On_S").GetComponent<TextMesh>().text = "Музыка Вкл";
                }

            }
        }
        // N flips SoundOn and its label during a level; sounds in this class, such as the start
        // clip in CreateLevel, check SoundOn before playing.
        if(Input.GetKeyDown(KeyCode.N) && GameObject.Find("Level"))
        {
            if(SoundOn == 1)
            {
                if(Language == 0)
                {
                    GameObject.Find("Sound Onf").transform.position = new Vector3(GameObject.Find("Sound Onf").transform.position.x - 0.38f, GameObject.Find("Sound Onf").transform.position.y, GameObject.Find("Sound Onf").transform.position.z);
                    GameObject.Find("Sound On").GetComponent<TextMesh>().text = "Sound Off";
                    GameObject.Find("Sound On").GetComponent<BoxCollider2D>().offset = new Vector2(63f,-5.4f);
                    GameObject.Find("Sound On").GetComponent<BoxCollider2D>().size = new Vector2(125.7f,18.9f);
                    GameObject.Find("Sound On_S").GetComponent<TextMesh>().text = "Sound Off";
                }
                else if(Language == 1)
                {
                    GameObject.Find("Sound Onf").transform.position = new Vector3(GameObject.Find("Sound Onf").transform.position.x - 0.81f, GameObject.Find("Sound Onf").transform.position.y, GameObject.Find("Sound Onf").transform.position.z);
                    GameObject.Find("Sound On").GetComponent<BoxCollider2D>().offset = new Vector2(74.9f,-5.4f);
                    GameObject.Find("Sound On").GetComponent<BoxCollider2D>().size = new Vector2(149.4f,18.9f);
                    GameObject.Find("Sound On").GetComponent<TextMesh>().text = "Звуки Выкл";
                    GameObject.Find("Sound On_S").GetComponent<TextMesh>().text = "Звуки Выкл";
                }
                SoundOn = 0;
            }
            else
            {
                if(Language == 0)
                {
                    GameObject.Find("Sound Onf").transform.position = new Vector3(GameObject.Find("Sound Onf").transform.position.x + 0.38f, GameObject.Find("Sound Onf").transform.position.y, GameObject.Find("Sound Onf").transform.position.z);
                    GameObject.Find("Sound On").GetComponent<BoxCollider2D>().offset = new Vector2(58.57f,-5.4f);
                    GameObject.Find("Sound On").GetComponent<BoxCollider2D>().size = new Vector2(117.2f,18.9f);
                    GameObject.Find("Sound On").GetComponent<TextMesh>().text = "Sound On";
                    GameObject.Find("Sound On_S").GetComponent<TextMesh>().text = "Sound On";
                }
                else if(Language == 1)
                {
                    GameObject.Find("Sound Onf").transform.position = new Vector3(GameObject.Find("Sound Onf").transform.position.x + 0.81f, GameObject.Find("Sound Onf").transform.position.y, GameObject.Find("Sound Onf").transform.position.z);
                    GameObject.Find("Sound On").GetComponent<BoxCollider2D>().offset = new Vector2(64.5f,-5.4f);
                    GameObject.Find("Sound On").GetComponent<BoxCollider2D>().size = new Vector2(128.8f,18.9f);
                    GameObject.Find("Sound On").GetComponent<TextMesh>().text = "Звуки Вкл";
                    GameObject.Find("Sound On_S").GetComponent<TextMesh>().text = "Звуки Вкл";
                }
                SoundOn = 1;
            }
        }
        // The actual pause: AudioListener.pause stops all audio unless TelepDrago is set, and the
        // effect particles pause. It is skipped while the quit question is open.
        if(StopGame && GameObject.Find("Level") && !QuestionnaireExit)
        {
            if(!TelepDrago)
            {
                AudioListener.pause = true;
            }
            if(GameObject.Find("specialEffects"))
            {
                GameObject.Find("specialEffects").GetComponent<ParticleSystem>().Pause();
            }

        }
        // Resumes audio and effect particles the first frame after StopGame is cleared.
        if(!StopGame && AudioListener.pause)
        {

            AudioListener.pause = false;
            if(GameObject.Find("specialEffects"))
            {
                GameObject.Find("specialEffects").GetComponent<ParticleSystem>().Play();
            }
        }
        // On the main menu before the intro starts, the logo shows once no "Dust" object remains;
        // in every other state it is hidden, which needs a "Logo" object to exist.
        if(MainPlita && !StartIntro)
        {
            if(!GameObject.Find("Dust") && GameObject.Find("Logo"))
            {
                GameObject.Find("Logo").GetComponent<SpriteRenderer>().enabled = true;
            }
        }
        else 
        {
            GameObject.Find("Logo").GetComponent<SpriteRenderer>().enabled = false;
        }
	}
    #endregion
    /// <summary>
    /// Unity calls this with false when the application resumes; if a level is running and the game
    /// is not already paused, it pauses itself and shows the localized indicator.
    /// </summary>
    void OnApplicationPause(bool paused)
    {
        if (!paused && GameObject.Find("Level") && !StopGame)
        {
            if(Language == 0)
            {
                GameObject.Find("Pause_Ind").GetComponent<TextMesh>().text = "Pause";
                GameObject.Find("Pause_Ind_S").GetComponent<TextMesh>().text = "Pause";
            }
            else if(Language == 1)
            {
                GameObject.Find("Pause_Ind").GetComponent<TextMesh>().text = "Пауза";
                GameObject.Find("Pause_Ind_S").GetComponent<TextMesh>().text = "Пауза";
            }
                GameObject.Find("Pause_Ind").GetComponent<MeshRenderer>().enabled = true;
                GameObject.Find("Pause_Ind_S").GetComponent<MeshRenderer>().enabled = true;
                StopGame = true;
        }
    }


}
