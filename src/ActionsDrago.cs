/*
 * Controls the player character on a grid of tile objects found by name: "Terrain" plus the
 * numeric sum of the character's Place[0] and a Coordinates offset, where the way indices 1, 5, 7
 * and 3 move up, down, left and right, going by the speed signs given to Run. Each frame Update
 * reads keyboard and gamepad input. While a fire key is held, the character grabs or pushes the
 * neighbouring tile without moving, through the Take*, subsidiary* and Push* handlers. Otherwise
 * MoveUp, MoveDown, MoveLeft and MoveRight, checked by StopRun, start a one-cell step through the
 * Run component. When Run reports Arrival, GetTarget resolves the tile named "Target". Score,
 * diamond count, lives, the gravity timer and energy are kept in LevelCreate, Game_DB and Energy,
 * and every HUD change writes both a text object and its "_S" twin.
 */
using UnityEngine;

/// <summary>
/// Needs sibling Actions, MyID, Run, Personal_drago, Animator, AudioSource and SpriteRenderer
/// components. It also needs scene objects named LevelCreate, Game_DB, Energy, Level, MyTimer,
/// CameraControl and the HUD texts. GameObject.Find returns null for a name that no active object
/// has, so a missing object throws on its first use.
/// </summary>
public class ActionsDrago : MonoBehaviour
{
    /// <summary>
    /// These references are cached once in Awake, and every handler below dereferences them without
    /// a null check, so none of the handlers may run before Awake.
    /// </summary>
    private MyID myId;
    private Energy energy;
    private Run run;
    private Actions actions;
    private LevelCreate levelCreate;
    private Personal_drago personal_drago;
    /// <summary>
    /// Replaced in Start by the sibling Animator, so anything assigned in the Inspector is
    /// overwritten. Update and the Move blocks drive its "Speed" float.
    /// </summary>
    public Animator anim;
    /// <summary>
    /// Only Flip toggles this flag. The turning decisions in Update read transform.localScale.x
    /// instead, so the flag just mirrors the sprite's scale.
    /// </summary>
    public bool isFacingRight = true;
    private Game_DB game_DB;

    /// <summary>
    /// Makes all four Move* checks return false. GetTarget sets it through the object tagged Drago
    /// when the character lands on a Mark 10 tile.
    /// </summary>
    public bool DeathDrago;
    /// <summary>
    /// Value sent to the Animator's "Speed" parameter: -1 when idle or stepping vertically, 1 while
    /// a horizontal key is held. A horizontal key sets 1 even when StopRun then refuses the step.
    /// </summary>
    public float move;
    public bool Run;
    /// <summary>
    /// Set to 0.15 in Start. It is the per-axis speed given to the character's Run and to stones or
    /// water pushed by PushStone and PushWater; its sign is chosen by the way index.
    /// </summary>
    public float Speed;
    public int Test;
    public bool Stop;
    public float aaa;

    /// <summary>
    /// True while a fire key is held and the game is not stopped. Each Move* check returns false
    /// while it is set, so the grab and push actions never also step the character.
    /// </summary>
    bool PressSpace;
    /// <summary>
    /// Enables the gamepad-axis clauses in the input checks. It is set when any axis passes ±0.5
    /// and cleared in any frame where Input.anyKey is false.
    /// </summary>
    public bool GamepadConnected;
    /// <summary>
    /// Set to true by each grab handler. Cleared when a direction key is released or no key is
    /// held.
    /// </summary>
    public bool PressFire;
    public Renderer rend;
    /// <summary>
    /// Zero-padded HUD pieces for the "total:collected" diamond display, rebuilt on every diamond
    /// pickup.
    /// </summary>
    string Almaz_fierst;
    string Almaz_Now;
    public GameObject SpecialEffects;
    public GameObject globaltelep;
    public AudioClip Eat_A;
    public AudioClip EatGround_A;
    public AudioClip MoveStone_A;
    public bool nextAim;
    /// <summary>
    /// Filled by Grava_on with every object carrying one of its five tags, in tag order.
    /// </summary>
    public GameObject[] AllObjects;
    public AudioClip LastDiamond;
    public AudioClip OpenGate;
    public AudioClip score_check;
    public AudioClip energy_off;
	/// <summary>
	/// Energy top-up used when the counter is near its top, rounded to one decimal place. Public,
	/// so its last value stays visible in the Inspector.
	/// </summary>
	public float ThisTest;

public int Grav;

    /// <summary>
    /// Unmutes the AudioSource of the tile directly above the character, when that tile exists and
    /// has an AudioSource.
    /// </summary>
    public void SoundON()
    {
        // The same name is looked up three times. The first two conditions guard the third,
        // because Find and GetComponent yield null when nothing matches.
        if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[1])) && GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[1])).GetComponent<AudioSource>())
        {
            GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[1])).GetComponent<AudioSource>().mute = false;
        }
    }

    /// <summary>
    /// Spawns the given prefab at the character's x and y with z fixed at -150, names it FireDrago
    /// and parents it under the Level object.
    /// </summary>
    public void AddSpecialEffects(GameObject specialEffects)
    {

        GameObject Firework = Instantiate(specialEffects, new Vector3(transform.position.x, transform.position.y, -150.0f), transform.rotation) as GameObject;
        Firework.name = "FireDrago";
        Firework.transform.parent = GameObject.Find("Level").transform;
    }

    /// <summary>
    /// Gathers every object tagged Diamond, Earth, Energy_of_life, Fire or Heart, calls
    /// The_Main_Action on each one, and then clears Game_DB.StopGame. Every object with these tags
    /// must carry an Actions component; otherwise GetComponent yields null and the call throws.
    /// </summary>
    public void Grava_on()
    {
        GameObject[] Diamonds;
        GameObject[] Earth;
        GameObject[] Energy;
        GameObject[] Fire;
        GameObject[] Heart;

        Diamonds = GameObject.FindGameObjectsWithTag("Diamond");
        Earth = GameObject.FindGameObjectsWithTag("Earth");
        Energy = GameObject.FindGameObjectsWithTag("Energy_of_life");
        Fire = GameObject.FindGameObjectsWithTag("Fire");
        Heart = GameObject.FindGameObjectsWithTag("Heart");

        // Each CopyTo offset is the running sum of the earlier array lengths. For example, with 3
        // diamonds and 5 earth tiles, Earth starts at index 3 and Energy_of_life at index 8.
        AllObjects = new GameObject[Diamonds.Length + Earth.Length + Energy.Length + Fire.Length + Heart.Length];
        Diamonds.CopyTo(AllObjects, 0);
        Earth.CopyTo(AllObjects, Diamonds.Length);
        Energy.CopyTo(AllObjects, Diamonds.Length + Earth.Length);
        Fire.CopyTo(AllObjects, Diamonds.Length + Earth.Length + Energy.Length);
        Heart.CopyTo(AllObjects, Diamonds.Length + Earth.Length + Energy.Length + Fire.Length);

        for (int i = 0; i < AllObjects.Length; i++)
        {
            // Unity's bool conversion is false for objects already destroyed, so such entries are
            // skipped rather than dereferenced.
            if (AllObjects[i])
            {
                AllObjects[i].GetComponent<Actions>().The_Main_Action();
            }
        }
        // This is the only place in this file that clears StopGame. GetTarget's teleport branch
        // sets it, and while it is set the movement checks and fire handling ignore input.
        game_DB.StopGame = false;
        Debug.Log("finish");
    }
    /// <summary>
    /// Diagonal energy grab. The eaten tile is the cell at Coordinates[way1] plus
    /// Coordinates[way2]; Update passes (7,5) or (3,5), which is below-left or below-right. It adds
    /// 64 points and tops up energy. It then destroys the tile, sets Go on the tile above it and
    /// calls Radar in the horizontal direction.
    /// </summary>
    void subsidiaryTakeTheEnergy(int way1, int way2)
    {
        if (game_DB.SoundOn == 1)
        {
            AudioSource.PlayClipAtPoint(Eat_A, transform.position);
        }
        levelCreate.Score += 64;

         // The branch is chosen by MyTime, but both counters receive the same increment. At 161 or
         // more, the amount is whatever brings EnergyTime to 184, rounded to one decimal. Example:
         // EnergyTime 170.37 gives 13.63, then 136.3, rounded to 136, so 13.6, and EnergyTime ends
         // at 183.97. Mathf.Round sends exact halves to the even integer, so 136.5 would also give
         // 136.
         if (energy.MyTime >= 161)
        {
            ThisTest = 184 - energy.EnergyTime;
            ThisTest = ThisTest * 10;
            ThisTest = Mathf.Round(ThisTest);
            ThisTest = ThisTest / 10;

            energy.EnergyTime += ThisTest;
            energy.MyTime += ThisTest;
			
				// The bar widens by 0.01032609 × amount × 10 and shifts right by half that, so its
				// left edge stays put. With an amount of 13.6, it widens by about 1.4043 and moves
				// by about 0.7022.
				GameObject.Find ("Energy").transform.localScale = new Vector3 (GameObject.Find ("Energy").transform.localScale.x+0.01032609f*ThisTest*10, GameObject.Find ("Energy").transform.localScale.y, GameObject.Find ("Energy").transform.localScale.z);
				GameObject.Find ("Energy").transform.Translate (new Vector2 (0.00516305f*ThisTest*10, 0.0f));
        }
        else
        {
            // Below 161, a flat 23 is added. The bar grows by 2.3750007 and moves by 1.1875004,
            // which again is half the growth, keeping the left edge fixed.
            energy.EnergyTime += 23;
            energy.MyTime += 23;
        
			GameObject.Find ("Energy").transform.localScale = new Vector3 (GameObject.Find ("Energy").transform.localScale.x+2.3750007f, GameObject.Find ("Energy").transform.localScale.y, GameObject.Find ("Energy").transform.localScale.z);
			GameObject.Find ("Energy").transform.Translate (new Vector2 (1.1875004f, 0.0f));
        }
        GameObject.Find("Score_Text").GetComponent<TextMesh>().text = levelCreate.Scores(levelCreate.Score);
        GameObject.Find("Score_Text_S").GetComponent<TextMesh>().text = levelCreate.Scores(levelCreate.Score);
        
        myId.GivID();
        // Place[0] plus the two offsets is added as numbers before being joined to "Terrain", so
        // the lookup names the single diagonal cell.
        GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way1] + myId.Coordinates[way2])).GetComponent<Actions>().MyDestroy();
        // The tile sitting on top of the eaten one, one Coordinates[1] step above it, gets Go set
        // so it can react to the gap.
        if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way1] + myId.Coordinates[way2] + myId.Coordinates[1])))
        {
            GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way1] + myId.Coordinates[way2] + myId.Coordinates[1])).GetComponent<Actions>().Go = true;
        }
        myId.GivID();
        PressFire = true;
        actions.Radar(way1);
    }
    /// <summary>
    /// Gravity pickup on an adjacent tile. It resets the gravity timer and its HUD to 15, turns
    /// Grava_on on, adds 200 points, destroys the tile and sets Go on the next cell along way2.
    /// Update always passes way2 = 1, so that cell is the one above the eaten tile.
    /// </summary>
    void TakeTheGrava(int way1, int way2)
    {
        if (game_DB.SoundOn == 1)
        {
            AudioSource.PlayClipAtPoint(Eat_A, transform.position);
        }
        Debug.Log("Start");
        GameObject.Find("Grava_Text").GetComponent<TextMesh>().text = "15";
        GameObject.Find("Grava_Text_S").GetComponent<TextMesh>().text = "15";
        
        // Both LevelCreate.MyTime and Grava_Time restart at 15 on each pickup, so a second pickup
        // during an active period resets the count instead of extending it.
        levelCreate.MyTime = 15;
        levelCreate.Grava_Time = 15;
        levelCreate.Grava_on = true;
        // StartMyGame runs only when ReversFall goes from false to true. Later pickups while it is
        // already true only refresh the timer and score.
        if (levelCreate.ReversFall == false)
        {
            levelCreate.ReversFall = true;
            levelCreate.StartMyGame();
        }
        levelCreate.Score += 200;
        GameObject.Find("Score_Text").GetComponent<TextMesh>().text = levelCreate.Scores(levelCreate.Score);
        GameObject.Find("Score_Text_S").GetComponent<TextMesh>().text = levelCreate.Scores(levelCreate.Score);
        
        myId.GivID();
        // Lookups use the character's own Place[0], so the eaten cell is one step away in
        // direction way1.
        GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way1])).GetComponent<Actions>().MyDestroy();
        if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way1] + myId.Coordinates[way2])))
        {
            GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way1] + myId.Coordinates[way2])).GetComponent<Actions>().Go = true;
        }
        PressFire = true;
        actions.Radar(way1);
    }
    /// <summary>
    /// Adjacent-cell version of subsidiaryTakeTheEnergy, with the same 64 points and the same
    /// two-branch top-up. The eaten tile is one way1 step away, and Go goes to the cell beyond it
    /// along way2, which is above it in every call from Update.
    /// </summary>
    void TakeTheEnergy(int way1, int way2)
    {
        if (game_DB.SoundOn == 1)
        {
            AudioSource.PlayClipAtPoint(Eat_A, transform.position);
        }
        levelCreate.Score += 64;

        if (energy.MyTime >= 161)
        {
            ThisTest = 184 - energy.EnergyTime;
            ThisTest = ThisTest * 10;
            ThisTest = Mathf.Round(ThisTest);
            ThisTest = ThisTest / 10;

            energy.EnergyTime += ThisTest;
            energy.MyTime += ThisTest;

            GameObject.Find("Energy").transform.localScale = new Vector3(GameObject.Find("Energy").transform.localScale.x + 0.01032609f * ThisTest * 10, GameObject.Find("Energy").transform.localScale.y, GameObject.Find("Energy").transform.localScale.z);
            GameObject.Find("Energy").transform.Translate(new Vector2(0.00516305f * ThisTest * 10, 0.0f));
        }
        else
        {
            energy.EnergyTime += 23;
            energy.MyTime += 23;

            GameObject.Find("Energy").transform.localScale = new Vector3(GameObject.Find("Energy").transform.localScale.x + 2.3750007f, GameObject.Find("Energy").transform.localScale.y, GameObject.Find("Energy").transform.localScale.z);
            GameObject.Find("Energy").transform.Translate(new Vector2(1.1875004f, 0.0f));
        }

        GameObject.Find("Score_Text").GetComponent<TextMesh>().text = levelCreate.Scores(levelCreate.Score);
        GameObject.Find("Score_Text_S").GetComponent<TextMesh>().text = levelCreate.Scores(levelCreate.Score);
        myId.GivID();
        // The destroyed cell is Coordinates[way1] alone here, unlike the diagonal variant's
        // two-offset sum.
        GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way1])).GetComponent<Actions>().MyDestroy();
        if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way1] + myId.Coordinates[way2])))
        {
            GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way1] + myId.Coordinates[way2])).GetComponent<Actions>().Go = true;
        }
        PressFire = true;
        actions.Radar(way1);
    }
    /// <summary>
    /// Pushes a water tile one cell along way. It runs only when the cell two steps away is empty,
    /// or is Mark 1, which is destroyed with a ground effect, or Mark 10, which scores 100, makes
    /// steam and removes both tiles. The water tile gets Stop, the matching Run speed and Go. Its
    /// Place[0] moves one step, and it is renamed to the farther cell's name.
    /// </summary>
    void PushWater(int way)
    {
        // The farther cell is Place[0] + 2 × Coordinates[way]. Any Mark other than 1 or 10 there
        // leaves the water where it is.
        if (!GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way] + myId.Coordinates[way])) || GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way] + myId.Coordinates[way])).GetComponent<MyID>().Mark[0] == 1 || GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way] + myId.Coordinates[way])).GetComponent<MyID>().Mark[0] == 10)
        {
            // Stop set on the water tile keeps a held fire key from starting a second push while
            // the first is still under way.
            if (!GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).GetComponent<MyID>().Stop)
            {
                // Horizontal ways set SpeedX and flag the X axis; ways 1 and 5 do the same on the
                // Y axis. Positive Speed goes right or up, and negative goes left or down.
                if (way == 7 || way == 3)
                {
                    if (way == 7) { GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).GetComponent<Run>().SpeedX = -Speed; }
                    else if (way == 3) { GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).GetComponent<Run>().SpeedX = Speed; }
                    GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).GetComponent<MyID>().Stop = true;
                    GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).GetComponent<Run>().SpeedY = 0;
                    GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).GetComponent<Run>().XTrueOrYFalse = true;
                    GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).GetComponent<Run>().Go = true;
                    // The water tile's own Place[0] moves one step here. Its object name is
                    // updated only at the end of this method.
                    GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).GetComponent<MyID>().Place[0] += myId.Coordinates[way];
                }
                if (way == 1 || way == 5)
                {
                    if (way == 5) { GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).GetComponent<Run>().SpeedY = -Speed; }
                    else if (way == 1) { GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).GetComponent<Run>().SpeedY = Speed; }
                    GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).GetComponent<MyID>().Stop = true;
                    GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).GetComponent<Run>().SpeedX = 0;
                    GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).GetComponent<Run>().XTrueOrYFalse = false;
                    GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).GetComponent<Run>().Go = true;
                    GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).GetComponent<MyID>().Place[0] += myId.Coordinates[way];
                }

                // The farther cell is checked again here because the branch above may have
                // admitted an empty cell, and an empty cell needs no further work.
                if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way] + myId.Coordinates[way])))
                {
                    // Mark 10 beyond the water: +100 score, a steam effect at that cell, and both
                    // the water tile and that tile are removed.
                    if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way] + myId.Coordinates[way])).GetComponent<MyID>().Mark[0] == 10)
                    {
                        levelCreate.Score += 100;
                        if (game_DB.SoundOn == 1)
                        {
                            AudioSource.PlayClipAtPoint(actions.Par_A, transform.position);
                        }
                        // The Steam prefab is loaded from Resources on first use and cached on
                        // Game_DB, so later pushes reuse it.
                        if (game_DB.Steam == null)
                        {
                            game_DB.Steam = (GameObject)Resources.Load("Steam");
                        }
                        GameObject Firework = Instantiate(game_DB.Steam, new Vector3(GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way] + myId.Coordinates[way])).transform.position.x, GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way] + myId.Coordinates[way])).transform.position.y, -150.0f), transform.rotation) as GameObject;
                        Firework.name = "FireDrago";
                        Firework.transform.parent = GameObject.Find("Level").transform;
                        GameObject.Find("Score_Text").GetComponent<TextMesh>().text = levelCreate.Scores(levelCreate.Score);
                        GameObject.Find("Score_Text_S").GetComponent<TextMesh>().text = levelCreate.Scores(levelCreate.Score);
                        // Destroy takes effect at the end of the frame, so the rename at the end
                        // of this method can still find this object by its current name.
                        Destroy(GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])));
                        GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way] + myId.Coordinates[way])).GetComponent<Actions>().MyDestroy();
                    }
                    else if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way] + myId.Coordinates[way])).GetComponent<MyID>().Mark[0] == 1)
                    {
                        // Mark 1 beyond the water: the same ground-fragment effect as
                        // TakeTheGround, shown at the farther cell, and that tile is removed.
                        if (game_DB.SoundOn == 1)
                        {
                            AudioSource.PlayClipAtPoint(EatGround_A, transform.position);
                        }
                        if (game_DB.FlagmentsForEat == null)
                        {
                            game_DB.FlagmentsForEat = (GameObject)Resources.Load("FlagmentsForEat");
                        }
                        GameObject Firework = Instantiate(game_DB.FlagmentsForEat, new Vector3(GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way] + myId.Coordinates[way])).transform.position.x, GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way] + myId.Coordinates[way])).transform.position.y, -150.0f), transform.rotation) as GameObject;
                        // With Grava_on, the particle gravity modifier becomes -1, so the
                        // fragments drift upward in line with the reversed fall.
                        if (levelCreate.Grava_on)
                        {
                            Firework.GetComponent<ParticleSystem>().gravityModifier = -1;
                        }
                        Firework.name = "FlagmentsForEat";
                        // The fragment tint depends on the level: 9 to 16 gives half-transparent
                        // white, 17 to 24 half-transparent yellow (1, 1, 0.12), and 25 to 32
                        // opaque (0, 1, 0.5). Any other level keeps the prefab's colour. GetTarget
                        // and TakeTheGround use the same table.
                        if (game_DB.NowLevel >= 9 && game_DB.NowLevel <= 16)
                        {
                            Firework.GetComponent<ParticleSystem>().startColor = new Color(1, 1, 1, 0.5f);
                        }
                        else if (game_DB.NowLevel >= 17 && game_DB.NowLevel <= 24)
                        {
                            Firework.GetComponent<ParticleSystem>().startColor = new Color(1, 1, 0.12f, 0.5f);
                        }
                        else if (game_DB.NowLevel >= 25 && game_DB.NowLevel <= 32)
                        {
                            Firework.GetComponent<ParticleSystem>().startColor = new Color(0, 1, 0.5f, 1);
                        }
                        Firework.transform.parent = GameObject.Find("Level").transform;
                        GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way] + myId.Coordinates[way])).GetComponent<Actions>().MyDestroy();
                    }
                }

                // After the rename, name lookups find the water tile at the cell it is heading to.
                GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).name = "Terrain" + (myId.Place[0] + myId.Coordinates[way] + myId.Coordinates[way]);
            }
        }
    }
    /// <summary>
    /// Pushes a stone one cell left or right. Update calls it only with 7 or 3, after CheckCapture
    /// has found a resting stone. It gives the stone Run speed and Go, moves its Place[0] one step
    /// and renames it to the farther cell.
    /// </summary>
    void PushStone(int way)
    {
        // The push needs an empty cell two steps away and a stone that is not already flagged
        // Stop.
        if (!GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way] + myId.Coordinates[way])) && !GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).GetComponent<MyID>().Stop)
        {
            if (!GameObject.Find("Terrain" + myId.Place[0] + myId.Coordinates[6]) || !GameObject.Find("Terrain" + myId.Place[0] + myId.Coordinates[4]))
            {

                if (game_DB.SoundOn == 1)
                {
                    AudioSource.PlayClipAtPoint(MoveStone_A, transform.position);
                }
                GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).GetComponent<MyID>().Stop = true;
            }
            // GivID runs on the stone itself before its speed and Place are changed.
            GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).GetComponent<MyID>().GivID();

            // Only horizontal speeds are set, and SpeedY is cleared just below. A way other than 7
            // or 3 would leave SpeedX as it was.
            if (way == 7) { GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).GetComponent<Run>().SpeedX = -Speed; }
            else if (way == 3) { GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).GetComponent<Run>().SpeedX = Speed; }
            GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).GetComponent<Run>().SpeedY = 0;
            GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).GetComponent<Run>().XTrueOrYFalse = true;
            GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).GetComponent<Run>().Go = true;
            GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).GetComponent<MyID>().Place[0] += myId.Coordinates[way];
            // The stone takes the farther cell's name at once, so StopRun and later pushes see the
            // cell it has moved into as occupied.
            GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).name = "Terrain" + (myId.Place[0] + myId.Coordinates[way] + myId.Coordinates[way]);
        }
    }
    /// <summary>
    /// Diagonal heart grab, called with (7,5) or (3,5) only when the tile is moving. It adds a life
    /// up to the cap, removes the tile, sets Go on the tile above it and reopens the gate check.
    /// </summary>
    void subsidiaryTakeTheHeart(int way1, int way2)
    {
        if (game_DB.SoundOn == 1)
        {
            AudioSource.PlayClipAtPoint(Eat_A, transform.position);
        }
        // Lives stop at 9. At 9 the heart is still eaten and removed but adds nothing.
        // LevelCreate.Life and Game_DB.Life are both incremented.
        if (levelCreate.Life < 9)
        {
            levelCreate.Life += 1;
            game_DB.Life++;
            GameObject.Find("Life_Text").GetComponent<TextMesh>().text = "" + levelCreate.Life;
            GameObject.Find("Life_Text_S").GetComponent<TextMesh>().text = "" + levelCreate.Life;
        }
        if (game_DB.SoundOn == 1)
        {
            AudioSource.PlayClipAtPoint(Eat_A, transform.position);
        }
        GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way1] + myId.Coordinates[way2])).GetComponent<Actions>().MyDestroy();
        // The cell above the eaten heart is found with a Coordinates[1] offset, the same as in the
        // other non-gravity diagonal handlers.
        if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way1] + myId.Coordinates[way2] + myId.Coordinates[1])))
        {
            GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way1] + myId.Coordinates[way2] + myId.Coordinates[1])).GetComponent<Actions>().Go = true;
        }

        // OpenGate is set whenever the collected count already equals AS, so a heart pickup can
        // open the gate as well.
        if (levelCreate.AS == levelCreate.A_Number)
        {
            levelCreate.OpenGate = true;
        }
        myId.GivID();
        PressFire = true;
        actions.Radar(way1);
    }

    /// <summary>
    /// Diagonal diamond grab for a tile without GravaOne. It increments A_Number, adds 10 points,
    /// refreshes both diamond HUD texts and opens the gate with sound when the count reaches AS. It
    /// then removes the tile and sets Go on the tile above.
    /// </summary>
    void subsidiaryTakeTheDiamond(int way1, int way2)
    {
        levelCreate.A_Number += 1;
        // The totals are padded to two digits: AS 12 with A_Number 7 shows "12:07". Values of 100
        // or more print all their digits.
        Almaz_fierst = "" + levelCreate.AS;
        Almaz_Now = "" + levelCreate.A_Number;
        if (levelCreate.AS < 10) { Almaz_fierst = "0" + levelCreate.AS; }
        if (levelCreate.A_Number < 10) { Almaz_Now = "0" + levelCreate.A_Number; }
        levelCreate.Score += 10;
        GameObject.Find("Score_Text").GetComponent<TextMesh>().text = levelCreate.Scores(levelCreate.Score);
        GameObject.Find("Score_Text_S").GetComponent<TextMesh>().text = levelCreate.Scores(levelCreate.Score);
        GameObject.Find("Diamond_Number").GetComponent<TextMesh>().text = Almaz_fierst + ":" + Almaz_Now;
        GameObject.Find("Diamond_Number_S").GetComponent<TextMesh>().text = Almaz_fierst + ":" + Almaz_Now;
        // The equality test fires once, on the pickup that makes A_Number equal AS. Later pickups
        // that push A_Number past AS do not fire it again.
        if (levelCreate.AS == levelCreate.A_Number)
        {
            levelCreate.OpenGate = true;
            if (game_DB.SoundOn == 1)
            {
                // With sound on, the OpenGate clip is handed to the MyTimer object with MyTim 0.7
                // and TimeGo set. LastDiamond plays straight away.
                GameObject.Find("MyTimer").GetComponent<MyTimer>().TimeClip = OpenGate;
                GameObject.Find("MyTimer").GetComponent<MyTimer>().MyTim = 0.7f;
                GameObject.Find("MyTimer").GetComponent<MyTimer>().TimeGo = true;
            }
            if (game_DB.SoundOn == 1) 
            {
                AudioSource.PlayClipAtPoint(LastDiamond, transform.position);
            }
        }
        if (game_DB.SoundOn == 1)
        {
            AudioSource.PlayClipAtPoint(Eat_A, transform.position);
        }
        // The tile is removed after the counters and HUD have been updated.
        GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way1] + myId.Coordinates[way2])).GetComponent<Actions>().MyDestroy();
        if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way1] + myId.Coordinates[way2] + myId.Coordinates[1])))
        {
            GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way1] + myId.Coordinates[way2] + myId.Coordinates[1])).GetComponent<Actions>().Go = true;
        }

        if (levelCreate.AS == levelCreate.A_Number)
        {
            levelCreate.OpenGate = true;
        }
        myId.GivID();
        PressFire = true;
        actions.Radar(way1);
    }

    /// <summary>
    /// A diagonal gem for a tile with GravaOne set. The cell that gets Go is the one below it,
    /// Coordinates[5], rather than the one above, because under reversed gravity the tile resting
    /// on it sits underneath.
    /// </summary>
    void subsidiaryTakeTheDiamondG(int way1, int way2)
    {
        // Counting, HUD, gate and sound steps are the same as in subsidiaryTakeTheDiamond.
        levelCreate.A_Number += 1;
        Almaz_fierst = "" + levelCreate.AS;
        Almaz_Now = "" + levelCreate.A_Number;
        if (levelCreate.AS < 10) { Almaz_fierst = "0" + levelCreate.AS; }
        if (levelCreate.A_Number < 10) { Almaz_Now = "0" + levelCreate.A_Number; }
        levelCreate.Score += 10;
        GameObject.Find("Score_Text").GetComponent<TextMesh>().text = levelCreate.Scores(levelCreate.Score);
        GameObject.Find("Score_Text_S").GetComponent<TextMesh>().text = levelCreate.Scores(levelCreate.Score);
        GameObject.Find("Diamond_Number").GetComponent<TextMesh>().text = Almaz_fierst + ":" + Almaz_Now;
        GameObject.Find("Diamond_Number_S").GetComponent<TextMesh>().text = Almaz_fierst + ":" + Almaz_Now;
        if (levelCreate.AS == levelCreate.A_Number)
        {
            levelCreate.OpenGate = true;
            if (game_DB.SoundOn == 1) 
            {
                GameObject.Find("MyTimer").GetComponent<MyTimer>().TimeClip = OpenGate;
                GameObject.Find("MyTimer").GetComponent<MyTimer>().MyTim = 0.7f;
                GameObject.Find("MyTimer").GetComponent<MyTimer>().TimeGo = true;
            }
            if (game_DB.SoundOn == 1)
            {
                AudioSource.PlayClipAtPoint(LastDiamond, transform.position);
            }
        }
        if (game_DB.SoundOn == 1)
        {
            AudioSource.PlayClipAtPoint(Eat_A, transform.position);
        }
        GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way1] + myId.Coordinates[way2])).GetComponent<Actions>().MyDestroy();
        if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way1] + myId.Coordinates[way2] + myId.Coordinates[5])))
        {
            GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way1] + myId.Coordinates[way2] + myId.Coordinates[5])).GetComponent<Actions>().Go = true;
        }
      
        if (levelCreate.AS == levelCreate.A_Number)
        {
            levelCreate.OpenGate = true;
        }
        myId.GivID();
        PressFire = true;
        actions.Radar(way1);
    }
    /// <summary>
    /// Adjacent heart grab with the same life cap of 9. It removes the heart one way1 step away and
    /// sets Go on the cell beyond it along way2, which is always above it in calls from Update.
    /// </summary>
    void TakeTheHeart(int way1, int way2)
    {
        if (game_DB.SoundOn == 1)
        {
            AudioSource.PlayClipAtPoint(Eat_A, transform.position);
        }

        // Both life counters rise together and are capped at 9, as in subsidiaryTakeTheHeart.
        if (levelCreate.Life < 9)
        {
            levelCreate.Life += 1;
            game_DB.Life++;
            GameObject.Find("Life_Text").GetComponent<TextMesh>().text = "" + levelCreate.Life;
            GameObject.Find("Life_Text_S").GetComponent<TextMesh>().text = "" + levelCreate.Life;
        }
        myId.GivID();
        if (game_DB.SoundOn == 1)
        {
            AudioSource.PlayClipAtPoint(Eat_A, transform.position);
        }
        // The removal uses the character's Place[0] plus the single way1 offset.
        GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way1])).GetComponent<Actions>().MyDestroy();
        if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way1] + myId.Coordinates[way2])))
        {
            GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way1] + myId.Coordinates[way2])).GetComponent<Actions>().Go = true;
        }

        PressFire = true;
        actions.Radar(way1);
    }
    /// <summary>
    /// Adjacent diamond grab, called from Update after CheckCapture confirms a resting or
    /// early-falling diamond. It follows the same counter, HUD and gate sequence as the diagonal
    /// version, then removes the tile and wakes the cell beyond along way2.
    /// </summary>
    void TakeTheDiamond(int way1,int way2)
    {            
        levelCreate.A_Number += 1;
        Almaz_fierst = "" + levelCreate.AS;
        // string.Empty plus an int gives the same text as "" plus that int in the line above.
        Almaz_Now = string.Empty+levelCreate.A_Number;
        if (levelCreate.AS<10){Almaz_fierst = "0" + levelCreate.AS;}
        if (levelCreate.A_Number < 10) { Almaz_Now = "0" + levelCreate.A_Number; }
        levelCreate.Score += 10;
        GameObject.Find("Score_Text").GetComponent<TextMesh>().text = levelCreate.Scores(levelCreate.Score);
        GameObject.Find("Score_Text_S").GetComponent<TextMesh>().text = levelCreate.Scores(levelCreate.Score);
        GameObject.Find("Diamond_Number").GetComponent<TextMesh>().text = Almaz_fierst + ":" + Almaz_Now;
        GameObject.Find("Diamond_Number_S").GetComponent<TextMesh>().text = Almaz_fierst + ":" + Almaz_Now;
        if (levelCreate.AS == levelCreate.A_Number) 
        {
            levelCreate.OpenGate = true;
            if (game_DB.SoundOn == 1)
            {
                GameObject.Find("MyTimer").GetComponent<MyTimer>().TimeClip = OpenGate;
                GameObject.Find("MyTimer").GetComponent<MyTimer>().MyTim = 0.7f;
                GameObject.Find("MyTimer").GetComponent<MyTimer>().TimeGo = true;
            }
            if (game_DB.SoundOn == 1) 
            {
                AudioSource.PlayClipAtPoint(LastDiamond, transform.position);
            }
        }
        myId.GivID();
        if (game_DB.SoundOn == 1)
        {
            AudioSource.PlayClipAtPoint(Eat_A, transform.position);
        }
	      // The diamond's neighbour along way2 gets Go only if a tile exists there.
	      GameObject.Find("Terrain"+(myId.Place[0]+myId.Coordinates[way1])).GetComponent<Actions>().MyDestroy();
        if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way1] + myId.Coordinates[way2])))
	      {
		        GameObject.Find("Terrain"+(myId.Place[0]+myId.Coordinates[way1]+myId.Coordinates[way2])).GetComponent<Actions>().Go = true;
	      }
      
        PressFire = true;
        actions.Radar(way1);
		}
    /// <summary>
    /// Digs out a ground tile one step along way. It spawns level-tinted fragments at that tile,
    /// plays the dig sound, removes the tile and sets Go on the tile above it. No score is added.
    /// </summary>
    void TakeTheGround(int way)
    {
        if (game_DB.FlagmentsForEat == null)
        {
            game_DB.FlagmentsForEat = (GameObject)Resources.Load("FlagmentsForEat");
        }
        // The fragments appear at the dug tile's position, not at the character's, with z fixed at
        // -150 like the other effects.
        GameObject Firework = Instantiate(game_DB.FlagmentsForEat, new Vector3(GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).transform.position.x, GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).transform.position.y, -150.0f), transform.rotation) as GameObject;
        if (levelCreate.Grava_on)
        {
            Firework.GetComponent<ParticleSystem>().gravityModifier = -1;
        }
        Firework.name = "FlagmentsForEat";
        // Same tint table as in PushWater: 9–16, 17–24 and 25–32, with other levels left untinted.
        if (game_DB.NowLevel >= 9 && game_DB.NowLevel <= 16)
        {
            Firework.GetComponent<ParticleSystem>().startColor = new Color(1, 1, 1, 0.5f);
        }
        else if (game_DB.NowLevel >= 17 && game_DB.NowLevel <= 24)
        {
            Firework.GetComponent<ParticleSystem>().startColor = new Color(1, 1, 0.12f, 0.5f);
        }
        else if (game_DB.NowLevel >= 25 && game_DB.NowLevel <= 32)
        {
            Firework.GetComponent<ParticleSystem>().startColor = new Color(0, 1, 0.5f, 1);
        }
        Firework.transform.parent = GameObject.Find("Level").transform;	
        if (game_DB.SoundOn == 1)
        {
            AudioSource.PlayClipAtPoint(EatGround_A, transform.position);
        }
		    GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).GetComponent<Actions>().MyDestroy();
        // The tile above the dug cell is woken whatever the dig direction, so digging sideways or
        // down also lets whatever was resting on the ground react.
        if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way] + myId.Coordinates[1])))
        {
	          GameObject.Find("Terrain"+(myId.Place[0]+myId.Coordinates[way]+myId.Coordinates[1])).GetComponent<Actions>().Go = true;
        }
        PressFire = true;
        actions.Radar(way);
    }
		

    /// <summary>
    /// Mirrors the sprite by negating localScale.x. The Move blocks call it only when the scale
    /// faces the wrong way, so repeated frames of the same key flip at most once.
    /// </summary>
    void Flip()
    {
        // The flag is toggled together with the scale, so it stays in sync as long as nothing else
        // writes localScale.x.
        isFacingRight = !isFacingRight;
        Vector3 theScale = transform.localScale;
        theScale.x *= -1;
        transform.localScale = theScale;
    }

    /// <summary>
    /// Resolves the tile named "Target" after Run reports arrival, choosing the outcome by Mark[0].
    /// The marks handled are: 1 ground, 4 diamond, 6 gravity, 7 energy, 11 heart, 10 burning death,
    /// 12 teleport and 13 level end with scoring. Marks 10 and 13 rename the tile back into the
    /// grid; every other mark removes it.
    /// </summary>
    void GetTarget()
    {
        // Without an object named Target the method does nothing, which makes a second call from
        // Update harmless.
        if (GameObject.Find("Target"))
        {
            // The effect is spawned at the character's position, since the character already
            // stands on the target cell.
            if (GameObject.Find("Target").GetComponent<MyID>().Mark[0] == 1)
            {
                if (game_DB.SoundOn == 1)
                {
                    AudioSource.PlayClipAtPoint(EatGround_A, transform.position);
                }
                if (game_DB.FlagmentsForEat == null)
                {
                    game_DB.FlagmentsForEat = (GameObject)Resources.Load("FlagmentsForEat");
                }
                // Same fragment prefab, gravity flip and level tint table as TakeTheGround.
                GameObject Firework = Instantiate(game_DB.FlagmentsForEat, new Vector3(transform.position.x, transform.position.y, -150.0f), transform.rotation) as GameObject;
                if (levelCreate.Grava_on)
                {
                    Firework.GetComponent<ParticleSystem>().gravityModifier = -1;
                }
                Firework.name = "FlagmentsForEat";
                if (game_DB.NowLevel >= 9 && game_DB.NowLevel <= 16)
                {
                    Firework.GetComponent<ParticleSystem>().startColor = new Color(1, 1, 1, 0.5f);
                }
                else if (game_DB.NowLevel >= 17 && game_DB.NowLevel <= 24)
                {
                    Firework.GetComponent<ParticleSystem>().startColor = new Color(1, 1, 0.12f, 0.5f);
                }
                else if (game_DB.NowLevel >= 25 && game_DB.NowLevel <= 32)
                {
                    Firework.GetComponent<ParticleSystem>().startColor = new Color(0, 1, 0.5f, 1);
                }
                Firework.transform.parent = GameObject.Find("Level").transform;
                myId.GivID();
            }
            // Mark 4 follows the same count, HUD and gate sequence as the diamond grab handlers,
            // without removing anything here; the removal happens at the end of this method.
            if (GameObject.Find("Target").GetComponent<MyID>().Mark[0] == 4)
            {
                if (game_DB.SoundOn == 1)
                {
                    AudioSource.PlayClipAtPoint(Eat_A, transform.position);
                }
                levelCreate.A_Number += 1;
                Almaz_fierst = "" + levelCreate.AS;
                Almaz_Now = "" + levelCreate.A_Number;
                if (levelCreate.AS < 10) { Almaz_fierst = "0" + levelCreate.AS; }
                if (levelCreate.A_Number < 10) { Almaz_Now = "0" + levelCreate.A_Number; }
                levelCreate.Score += 10;
                GameObject.Find("Score_Text").GetComponent<TextMesh>().text = levelCreate.Scores(levelCreate.Score);
                GameObject.Find("Score_Text_S").GetComponent<TextMesh>().text = levelCreate.Scores(levelCreate.Score);
                GameObject.Find("Diamond_Number").GetComponent<TextMesh>().text = Almaz_fierst + ":" + Almaz_Now;
                GameObject.Find("Diamond_Number_S").GetComponent<TextMesh>().text = Almaz_fierst + ":" + Almaz_Now;
                if (levelCreate.AS == levelCreate.A_Number)
                {
                    levelCreate.OpenGate = true;
                    if (game_DB.SoundOn == 1) 
                    {
                        GameObject.Find("MyTimer").GetComponent<MyTimer>().TimeClip = OpenGate;
                        GameObject.Find("MyTimer").GetComponent<MyTimer>().MyTim = 0.7f;
                        GameObject.Find("MyTimer").GetComponent<MyTimer>().TimeGo = true;
                    }
                    if (game_DB.SoundOn == 1)
                    {
                        AudioSource.PlayClipAtPoint(LastDiamond, transform.position);
                    }
                }
                myId.GivID();
            }
            // Mark 6 sets Grava_on before the sound and timer, unlike TakeTheGrava, which sets it
            // after the timer values.
            if (GameObject.Find("Target").GetComponent<MyID>().Mark[0] == 6)
            {
                levelCreate.Grava_on = true;
                if (game_DB.SoundOn == 1)
                {
                    AudioSource.PlayClipAtPoint(Eat_A, transform.position);
                }
                GameObject.Find("Grava_Text").GetComponent<TextMesh>().text = "15";
                GameObject.Find("Grava_Text_S").GetComponent<TextMesh>().text = "15";
                levelCreate.MyTime = 15;
                levelCreate.Grava_Time = 15;
                // As in TakeTheGrava, StartMyGame runs only on the first switch of ReversFall to
                // true.
                if (levelCreate.ReversFall == false)
                {
                    levelCreate.ReversFall = true;
                    levelCreate.StartMyGame();
                }
                levelCreate.Score += 200;
                GameObject.Find("Score_Text").GetComponent<TextMesh>().text = levelCreate.Scores(levelCreate.Score);
                GameObject.Find("Score_Text_S").GetComponent<TextMesh>().text = levelCreate.Scores(levelCreate.Score);
                myId.GivID();
            }
            // Mark 7 always adds 64 points. The energy top-up is skipped while Game_DB.LocalCheet
            // is true.
            if (GameObject.Find("Target").GetComponent<MyID>().Mark[0] == 7)
            {
                if (game_DB.SoundOn == 1)
                {
                    AudioSource.PlayClipAtPoint(Eat_A, transform.position);
                }
                levelCreate.Score += 64;

                if (energy.MyTime >= 161)
                {
                    // The top-up arithmetic matches TakeTheEnergy: up to 184 with one-decimal
                    // rounding above 161, otherwise a flat 23.
                    if (game_DB.LocalCheet == false)
                    {
                        ThisTest = 184 - energy.EnergyTime;
                        ThisTest = ThisTest * 10;
                        ThisTest = Mathf.Round(ThisTest);
                        ThisTest = ThisTest / 10;

                        energy.EnergyTime += ThisTest;
                        energy.MyTime += ThisTest;

                        GameObject.Find("Energy").transform.localScale = new Vector3(GameObject.Find("Energy").transform.localScale.x + 0.01032609f * ThisTest * 10, GameObject.Find("Energy").transform.localScale.y, GameObject.Find("Energy").transform.localScale.z);
                        GameObject.Find("Energy").transform.Translate(new Vector2(0.00516305f * ThisTest * 10, 0.0f));
                    }
                }
                else
                {
                    if (game_DB.LocalCheet == false)
                    {
                        energy.EnergyTime += 23;
                        energy.MyTime += 23;

                        GameObject.Find("Energy").transform.localScale = new Vector3(GameObject.Find("Energy").transform.localScale.x + 2.3750007f, GameObject.Find("Energy").transform.localScale.y, GameObject.Find("Energy").transform.localScale.z);
                        GameObject.Find("Energy").transform.Translate(new Vector2(1.1875004f, 0.0f));
                    }
                }
                GameObject.Find("Score_Text").GetComponent<TextMesh>().text = levelCreate.Scores(levelCreate.Score);
                GameObject.Find("Score_Text_S").GetComponent<TextMesh>().text = levelCreate.Scores(levelCreate.Score);
                myId.GivID();

            }
            // Mark 11 raises both life counters up to the cap of 9, as the heart grab handlers do.
            if (GameObject.Find("Target").GetComponent<MyID>().Mark[0] == 11)
            {
                if (game_DB.SoundOn == 1)
                {
                    AudioSource.PlayClipAtPoint(Eat_A, transform.position);
                }
                if (levelCreate.Life < 9)
                {
                    levelCreate.Life += 1;
                    game_DB.Life++;
                    GameObject.Find("Life_Text").GetComponent<TextMesh>().text = "" + levelCreate.Life;
                    GameObject.Find("Life_Text_S").GetComponent<TextMesh>().text = "" + levelCreate.Life;
                }
                myId.GivID();
            }
			// Mark 10 kills the character: DeathDrago and Death.burned are set on the object
			// tagged Drago. The tile is kept and renamed at the end of this method.
			if (GameObject.Find("Target").GetComponent<MyID>().Mark[0] == 10)
            {
                if(game_DB.SoundOn == 1)
                {
                    AudioSource.PlayClipAtPoint(Eat_A, transform.position);
                }
                // The character is reached through the Drago tag rather than through this
                // component directly, so the tagged object must carry both ActionsDrago and Death.
                GameObject.FindGameObjectWithTag("Drago").GetComponent<ActionsDrago>().DeathDrago = true;
                GameObject.FindGameObjectWithTag("Drago").GetComponent<Death>().burned = true;
                myId.GivID();
            }
            // Mark 12 teleports the character. A FireDrago effect is spawned, any object named
            // "Target" plus MyPlace is removed, and TelepDrago and StopGame are set.
            // Personal_drago.Teleport then receives the target's PlaceT, StartX and StartY.
            if (GameObject.Find("Target").GetComponent<MyID>().Mark[0] == 12)
            {
                GameObject Firework = Instantiate(globaltelep, new Vector3(transform.position.x, transform.position.y, -150.0f), transform.rotation) as GameObject;
                Firework.name = "FireDrago";
                Firework.transform.parent = GameObject.Find("Level").transform;
                // The lookup uses personal_drago.MyPlace rather than the grid sum, so it finds a
                // separately named marker object.
                if (GameObject.Find("Target" + personal_drago.MyPlace))
                {
                    Destroy(GameObject.Find("Target" + personal_drago.MyPlace));
                }
                game_DB.TelepDrago = true;
                game_DB.StopGame = true;
                if (game_DB.SoundOn == 1)
                {
                    AudioSource.PlayClipAtPoint(personal_drago.Teleport_A, transform.position);
                }
                // StopGame stays true after this call. Input remains ignored until something
                // clears it, as Grava_on does.
                personal_drago.Teleport(GameObject.Find("Target").GetComponent<PersonalTeleportation>().PlaceT, GameObject.Find("Target").GetComponent<PersonalTeleportation>().StartX, GameObject.Find("Target").GetComponent<PersonalTeleportation>().StartY);
                myId.GivID();
            }
            // Mark 13 ends the level. It restores the CameraControl scale to 1, stops the energy
            // drain, starts scoring and switches the Energy audio to score_check. It then hides
            // the character and disables this component.
            if (GameObject.Find("Target").GetComponent<MyID>().Mark[0] == 13)
            {
                // The camera scale is compared on y alone but reset on all three axes to 1.
                if (GameObject.Find("CameraControl").transform.localScale.y != 1)
                {
                    GameObject.Find("CameraControl").transform.localScale = new Vector3(1, 1, 1);
                }
                GameObject.Find("Energy").GetComponent<Energy>().GoEnergy = false;
                GameObject.Find("Energy").GetComponent<Energy>().TheScoring = true;
                if (game_DB.SoundOn == 1)
                {
                    GameObject.Find("Energy").GetComponent<AudioSource>().enabled = false;
                    GameObject.Find("Energy").GetComponent<AudioSource>().clip = score_check;
                    GameObject.Find("Energy").GetComponent<AudioSource>().mute = false;
                }
                GameObject.Find("Energy").GetComponent<AudioSource>().enabled = true;
                gameObject.GetComponent<SpriteRenderer>().enabled = false;
                // Disabling this component stops Update, so no further input is read after the
                // level ends.
                gameObject.GetComponent<ActionsDrago>().enabled = false;
                if (game_DB.SoundOn == 1)
                {
                    gameObject.GetComponent<AudioSource>().mute = true;
                }
            }
            // Marks 10 and 13 keep their tile. Every other mark, including any not handled above,
            // is passed to MyDestroy.
            if (GameObject.Find("Target").GetComponent<MyID>().Mark[0] != 10 && GameObject.Find("Target").GetComponent<MyID>().Mark[0] != 13)
            {
                GameObject.Find("Target").GetComponent<Actions>().MyDestroy();
            }
            else
            {
                // Renaming back to "Terrain" plus its own Place[0] returns the tile to the name
                // grid, so a later arrival will not find it as Target.
                GameObject.Find("Target").name = "Terrain" + GameObject.Find("Target").GetComponent<MyID>().Place[0];
            }
        }
    }

    /// <summary>
    /// Sets StartMove on the CameraControl object's CameraMyGame component.
    /// </summary>
    void ReportForCamera()
    {
        GameObject.Find("CameraControl").GetComponent<CameraMyGame>().StartMove = true;
    }
    // Use this for initialization
    void Awake()
    {
		// Scene objects are found by exact name. LevelCreate, Game_DB and Energy must be active
		// when this Awake runs.
		actions = gameObject.GetComponent<Actions> ();
        myId = gameObject.GetComponent<MyID>();
        run = gameObject.GetComponent<Run>();
        levelCreate = GameObject.Find("LevelCreate").GetComponent<LevelCreate>();
        personal_drago = gameObject.GetComponent<Personal_drago>();
        game_DB = GameObject.Find("Game_DB").GetComponent<Game_DB>();
		energy = GameObject.Find ("Energy").GetComponent<Energy> ();
    }

    /// <summary>
    /// Unmutes this object's audio when SoundOn is 1. It preloads the Energy source with the
    /// energy_off clip, muted, by disabling it, changing the clip and enabling it again. It then
    /// fixes Speed at 0.15 and pins z to -2.
    /// </summary>
    void Start()
    {
 
        if (game_DB.SoundOn == 1)
        {
            gameObject.GetComponent<AudioSource>().mute = false;
        }
        GameObject.Find("Energy").GetComponent<AudioSource>().enabled = false;
        GameObject.Find("Energy").GetComponent<AudioSource>().clip = energy_off;
        GameObject.Find("Energy").GetComponent<AudioSource>().mute = true;
        GameObject.Find("Energy").GetComponent<AudioSource>().enabled = true;
        anim = GetComponent<Animator>();
        Run = true;
        Speed = 0.15f;
        // Only z changes; x and y keep their scene placement.
        transform.position = new Vector3(transform.position.x, transform.position.y, -2);
    }

    /// <summary>
    /// Returns true when the neighbour along way has the given Mark and can be taken. That means
    /// either it is at rest (Antiradar false, Falls disabled, y exactly an integer) or it is
    /// falling with Falls.MyTime at most timeToFall. For example, a tile at y = 3.0 with Falls off
    /// passes, while one at y = 3.4 passes only if it is falling within the threshold.
    /// </summary>
    bool CheckCapture(int mark, int way, float timeToFall)
    {
		// The y test compares position.y with Mathf.Round of itself, so any fractional offset,
		// however small, counts as moving.
		if ((GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])) && GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).GetComponent<MyID>().Mark[0] == mark && GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).GetComponent<MyID>().Antiradar == false && GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).GetComponent<Falls>().enabled == false && GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).transform.position.y == Mathf.Round(GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).transform.position.y))
         || (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])) && GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).GetComponent<MyID>().Mark[0] == mark && GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).GetComponent<Falls>().enabled == true && GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).GetComponent<Falls>().MyTime<=timeToFall))
        {
            return true;
        }
        return false;
    }
    // Update is called once per frame
    void Update()
    {
        #region Update Cheet
        // Cheat key T, active only while Game_DB.LocalCheet is true. It runs the same end-of-level
        // sequence as a Mark 13 target, except that the Energy AudioSource is toggled only when
        // sound is on.
        if (Input.GetKeyDown(KeyCode.T) && game_DB.LocalCheet == true)
        {
            if (GameObject.Find("CameraControl").transform.localScale.y != 1)
            {
                GameObject.Find("CameraControl").transform.localScale = new Vector3(1, 1, 1);
            }
            GameObject.Find("Energy").GetComponent<Energy>().GoEnergy = false;
            GameObject.Find("Energy").GetComponent<Energy>().TheScoring = true;
            if (game_DB.SoundOn == 1)
            {
                GameObject.Find("Energy").GetComponent<AudioSource>().enabled = false;
                GameObject.Find("Energy").GetComponent<AudioSource>().clip = score_check;
                GameObject.Find("Energy").GetComponent<AudioSource>().mute = false;
                GameObject.Find("Energy").GetComponent<AudioSource>().enabled = true;
            }
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            gameObject.GetComponent<ActionsDrago>().enabled = false;
            if (game_DB.SoundOn == 1)
            {
                gameObject.GetComponent<AudioSource>().mute = true;
            }
        }
        #endregion Update Cheet
        #region Noanay



        // Releasing any of the eight direction keys clears PressFire, even while other keys are
        // still held.
        if (Input.GetKeyUp(KeyCode.W) || Input.GetKeyUp(KeyCode.S) || Input.GetKeyUp(KeyCode.D) || Input.GetKeyUp(KeyCode.A) || Input.GetKeyUp(KeyCode.UpArrow) || Input.GetKeyUp(KeyCode.DownArrow) || Input.GetKeyUp(KeyCode.RightArrow) || Input.GetKeyUp(KeyCode.LeftArrow))
        {
            PressFire = false;
        }
        // In a frame where Input.anyKey is false, the fire and gamepad flags reset. The walk
        // animation returns to idle only when Run is not moving, so an unfinished step keeps its
        // animation.
        if (!Input.anyKey)
        {
            if (game_DB.SoundOn == 1)
            {
                gameObject.GetComponent<AudioSource>().mute = false;
            }
            GamepadConnected = false;
            PressSpace = false;
            PressFire = false;
            // move = -1 is the idle value. It is written only when Run.Go is false, so releasing
            // keys in the middle of a step does not cut the walk animation.
            if (!run.Go)
            {
                move = -1;
                anim.SetFloat("Speed", move);
            }
        }
        // This runs after the reset above. In a frame where the reset fires, only an axis past
        // ±0.5 restores the gamepad paths, so a stick at 0.4 vertical does not move the character,
        // even though MoveUp's own threshold is 0.3.
        if (Input.GetAxis("Vertical") > 0.5 || Input.GetAxis("Vertical") < -0.5 || Input.GetAxis("Horizontal") > 0.5 || Input.GetAxis("Horizontal") < -0.5)
        {
            GamepadConnected = true;
        }
        // Arrival is set by Run when a step ends. It is handled once here and then cleared at the
        // end of the block.
        if (run.Arrival)
        {
            // Antiradar is cleared on the neighbours at Coordinates 1, 2 and 8, when they exist,
            // before the target is resolved.
            if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[1])))
            {
                GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[1])).GetComponent<MyID>().Antiradar = false;
            }
            if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[2])))
            {
                GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[2])).GetComponent<MyID>().Antiradar = false;
            }
            if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[8])))
            {
                GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[8])).GetComponent<MyID>().Antiradar = false;
            }
            move = -1;
            anim.SetFloat("Speed", move);
            // GetTarget resolves the cell just entered. If an object named Target can still be
            // found afterwards, it is resolved once more.
            GetTarget();
            if (GameObject.Find("Target"))
            {
                GetTarget();

            }
            // Radar(0) runs after the target handling, so it sees the grid with the target already
            // removed or renamed.
            actions.Radar(0);
            run.Arrival = false;
        }
        // The fire keys are Space, both Alts, both Controls and joystick buttons 0 to 3.
        // Directions are tested in the order up, down, left, right, and only the first match acts,
        // so W plus A grabs upward only.
        if (Input.GetKey(KeyCode.Space) || Input.GetKey(KeyCode.LeftAlt) || Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl) || Input.GetKey(KeyCode.RightAlt) || Input.GetKey(KeyCode.Joystick1Button0) || Input.GetKey(KeyCode.Joystick1Button1) || Input.GetKey(KeyCode.Joystick1Button2) || Input.GetKey(KeyCode.Joystick1Button3))
        {
            // While StopGame is set, PressSpace is not raised, so holding fire during a teleport
            // also leaves the Move* checks free of the fire block.
            if (!game_DB.StopGame)
            {
                PressSpace = true;
                // The axis thresholds for fire grabs are looser than for walking: up needs above
                // 0.1, while down, left and right accept any nonzero value in their direction.
                if ((PressSpace) && (Input.GetKey(KeyCode.W) || (PressSpace) && (Input.GetKey(KeyCode.UpArrow))
                                     || (GamepadConnected) && (PressSpace) && (Input.GetAxis("Vertical") > 0.1)))
                {
                    // Upward grab priority: diamond, then heart, then water, each through
                    // CheckCapture. After those come ground, energy and gravity by a plain Mark
                    // check, which has no resting test.
                    if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[1])))
                    {
                        // 99.99 lets a falling tile be taken as long as its Falls.MyTime has not
                        // passed that value.
                        if (CheckCapture(4, 1, 99.99f))
                        {
                            TakeTheDiamond(1, 1);
                        }
                        else if (CheckCapture(11, 1, 99.99f))
                        {
                            TakeTheHeart(1, 1);
                        }
                        else if (CheckCapture(9, 1, 99.99f))
                        {
                            PushWater(1);
                        }
                        else if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[1])).GetComponent<MyID>().Mark[0] == 1)
                        {
                            TakeTheGround(1);
                        }
                        else if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[1])).GetComponent<MyID>().Mark[0] == 7)
                        {
                            TakeTheEnergy(1, 1);
                        }
                        else if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[1])).GetComponent<MyID>().Mark[0] == 6)
                        {
                            TakeTheGrava(1, 1);
                        }
                    }
                }
                else if ((PressSpace) && (Input.GetKey(KeyCode.S) || (PressSpace) && (Input.GetKey(KeyCode.DownArrow))
                                          || (GamepadConnected) && (PressSpace) && (Input.GetAxis("Vertical") < 0)))
                {
                    // Downward grabs use the same priority as upward ones, with Coordinates[5].
                    // The second argument 1 makes the wake-up go to the cell above the eaten one,
                    // which is the character's own cell.
                    if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[5])))
                    {
                        if (CheckCapture(4, 5, 99.99f))
                        {
                            TakeTheDiamond(5, 1);
                        }
                        else if (CheckCapture(11, 5, 99.99f))
                        {
                            TakeTheHeart(5, 1);
                        }
                        else if (CheckCapture(9, 5, 99.99f))
                        {
                            PushWater(5);
                        }
                        else if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[5])).GetComponent<MyID>().Mark[0] == 1)
                        {
                            TakeTheGround(5);
                        }
                        else if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[5])).GetComponent<MyID>().Mark[0] == 7)
                        {
                            TakeTheEnergy(5, 1);
                        }
                        else if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[5])).GetComponent<MyID>().Mark[0] == 6)
                        {
                            TakeTheGrava(5, 1);
                        }
                    }
                }
                else if ((PressSpace) && (Input.GetKey(KeyCode.A) || (PressSpace) && (Input.GetKey(KeyCode.LeftArrow))
                                          || (GamepadConnected) && (PressSpace) && (Input.GetAxis("Horizontal") < 0)))
                {
                    // Leftward grabs first look at the cell below-left (Coordinates 7 plus 5). A
                    // diamond, heart or energy tile there is taken only while its Run.Go is true,
                    // that is, while it is moving.
                    if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[7] + myId.Coordinates[5])))
                    {
                        // GravaOne picks the diamond variant. With GravaOne set,
                        // subsidiaryTakeTheDiamondG wakes the tile below the gap instead of the
                        // one above.
                        if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[7] + myId.Coordinates[5])) && GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[7] + myId.Coordinates[5])).GetComponent<MyID>().Mark[0] == 4 && GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[7] + myId.Coordinates[5])).GetComponent<Actions>().GravaOne == false) { if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[7] + myId.Coordinates[5])).GetComponent<Run>().Go) { subsidiaryTakeTheDiamond(7, 5); } }
                        else if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[7] + myId.Coordinates[5])) && GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[7] + myId.Coordinates[5])).GetComponent<MyID>().Mark[0] == 4 && GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[7] + myId.Coordinates[5])).GetComponent<Actions>().GravaOne == true) { if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[7] + myId.Coordinates[5])).GetComponent<Run>().Go) { subsidiaryTakeTheDiamondG(7, 5); } }
                        else if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[7] + myId.Coordinates[5])) && GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[7] + myId.Coordinates[5])).GetComponent<MyID>().Mark[0] == 11) { if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[7] + myId.Coordinates[5])).GetComponent<Run>().Go) { subsidiaryTakeTheHeart(7, 5); } }
                        else if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[7] + myId.Coordinates[5])) && GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[7] + myId.Coordinates[5])).GetComponent<MyID>().Mark[0] == 7) { if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[7] + myId.Coordinates[5])).GetComponent<Run>().Go) { subsidiaryTakeTheEnergy(7, 5); } }

                    }
                    // The adjacent left cell is checked independently of the diagonal one, so in a
                    // single frame both a diagonal tile and an adjacent tile can be taken.
                    if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[7])))
                    {
                        // Sideways priority: diamond, heart, stone push, water push, then ground,
                        // energy and gravity. Diamonds, stones and water use the 99.9 threshold
                        // and hearts use 99.99.
                        if (CheckCapture(4, 7, 99.9f))
                        {
                            TakeTheDiamond(7, 1);
                        }
                        else if (CheckCapture(11, 7, 99.99f))
                        {
                            TakeTheHeart(7, 1);
                        }
                        else if (CheckCapture(5, 7, 99.9f))
                        {
                            // PushStone still rechecks the cell beyond, so a resting stone with
                            // something behind it stays where it is.
                            PushStone(7);
                        }
                        else if (CheckCapture(9, 7, 99.9f))
                        {
                            PushWater(7);
                        }
                        else if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[7])).GetComponent<MyID>().Mark[0] == 1)
                        {
                            TakeTheGround(7);
                        }
                        else if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[7])).GetComponent<MyID>().Mark[0] == 7)
                        {
                            TakeTheEnergy(7, 1);
                        }
                        else if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[7])).GetComponent<MyID>().Mark[0] == 6)
                        {
                            TakeTheGrava(7, 1);
                        }
                    }
                }
                else if ((PressSpace) && (Input.GetKey(KeyCode.D) || (PressSpace) && (Input.GetKey(KeyCode.RightArrow))
                                          || (GamepadConnected) && (PressSpace) && (Input.GetAxis("Horizontal") > 0)))
                {
                    // Rightward grabs mirror the left branch, using Coordinates[3] for the
                    // diagonal below-right check.
                    if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[3] + myId.Coordinates[5])))
                    {
                        if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[3] + myId.Coordinates[5])) && GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[3] + myId.Coordinates[5])).GetComponent<MyID>().Mark[0] == 4 && GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[3] + myId.Coordinates[5])).GetComponent<Actions>().GravaOne == false) { if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[3] + myId.Coordinates[5])).GetComponent<Run>().Go) { subsidiaryTakeTheDiamond(3, 5); } }
                        else if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[3] + myId.Coordinates[5])) && GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[3] + myId.Coordinates[5])).GetComponent<MyID>().Mark[0] == 4 && GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[3] + myId.Coordinates[5])).GetComponent<Actions>().GravaOne == true) { if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[3] + myId.Coordinates[5])).GetComponent<Run>().Go) { subsidiaryTakeTheDiamondG(3, 5); } }
                        else if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[3] + myId.Coordinates[5])) && GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[3] + myId.Coordinates[5])).GetComponent<MyID>().Mark[0] == 11) { if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[3] + myId.Coordinates[5])).GetComponent<Run>().Go) { subsidiaryTakeTheHeart(3, 5); } }
                        else if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[3] + myId.Coordinates[5])) && GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[3] + myId.Coordinates[5])).GetComponent<MyID>().Mark[0] == 7) { if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[3] + myId.Coordinates[5])).GetComponent<Run>().Go) { subsidiaryTakeTheEnergy(3, 5); } }
                    }
                    // Adjacent right cell, with the same priority and thresholds as the left
                    // branch.
                    if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[3])))
                    {
                        if (CheckCapture(4, 3, 99.9f))
                        {
                            TakeTheDiamond(3, 1);
                        }
                        else if (CheckCapture(11, 3, 99.99f))
                        {
                            TakeTheHeart(3, 1);
                        }
                        else if (CheckCapture(5, 3, 99.9f))
                        {
                            PushStone(3);
                        }
                        else if (CheckCapture(9, 3, 99.9f))
                        {
                            PushWater(3);
                        }
                        else if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[3])).GetComponent<MyID>().Mark[0] == 1)
                        {
                            TakeTheGround(3);
                        }
                        else if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[3])).GetComponent<MyID>().Mark[0] == 7)
                        {
                            TakeTheEnergy(3, 1);
                        }
                        else if (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[3])).GetComponent<MyID>().Mark[0] == 6)
                        {
                            TakeTheGrava(3, 1);
                        }
                    }
                }
            }
        }
        // Releasing a fire key clears PressSpace in that same frame. The Move* checks further down
        // read it, so walking can resume immediately.
        if (Input.GetKeyUp(KeyCode.Space) || Input.GetKeyUp(KeyCode.LeftAlt) || Input.GetKeyUp(KeyCode.LeftControl) || Input.GetKeyUp(KeyCode.RightControl) || Input.GetKeyUp(KeyCode.RightAlt) || Input.GetKeyUp(KeyCode.Joystick1Button0) || Input.GetKeyUp(KeyCode.Joystick1Button1) || Input.GetKeyUp(KeyCode.Joystick1Button2) || Input.GetKeyUp(KeyCode.Joystick1Button3))
        {
            PressSpace = false;
        }
        #endregion Noanay
        // Walking up. With gravity reversed, Radar(0) runs before GivID. If StopRun allows the
        // step, Run gets +Speed on Y, the animation stays idle, Eat(1) runs and NewName(1) follows
        // when Run.NewMove is set.
        if (MoveUp())
        {
            // Radar(0) runs here only under reversed gravity. The down branch calls it on every
            // allowed step instead.
            if (levelCreate.Grava_on)
            {
                actions.Radar(0);
            }
            myId.GivID();

            // StopRun returning false leaves Run untouched, so the character stays on its cell. A
            // blocked Mark 8 cell still drains energy on each such frame.
            if (StopRun(1))
            {
                move = -1;
                anim.SetFloat("Speed", move);
                actions.Eat(1);
                run.SpeedX = 0;
                run.SpeedY = Speed;
                run.XTrueOrYFalse = false;
                run.Go = true;
                // NewName runs after Go is set and only when Run.NewMove is true.
                if (run.NewMove)
                {
                    actions.NewName(1);
                }
            }
        }
        // Walking down follows the same pattern with -Speed on Y. Here Radar(0) runs inside the
        // allowed branch, and Eat(5) runs after Go is set.
        if (MoveDown())
        {
            myId.GivID();
            // StopRun(5) also refuses a stone directly below, which keeps the character from
            // walking into a stone underneath.
            if (StopRun(5))
            {
                move = -1;
                anim.SetFloat("Speed", move);
                actions.Radar(0);
                run.SpeedX = 0;
                run.SpeedY = -Speed;
                run.XTrueOrYFalse = false;
                run.Go = true;
                actions.Eat(5);
                if (run.NewMove)
                {
                    actions.NewName(5);
                }
            }
        }
        // Walking left shows the walk animation before StopRun is consulted, so a blocked move
        // still animates.
        if (MoveLeft())
        {
            // A localScale.x of -1 is the right-facing pose in this code. Moving left flips only
            // from -1, and moving right flips whenever x is not -1.
            if (transform.localScale.x == -1) { Flip(); }
            move = 1;
            anim.SetFloat("Speed", move);

            myId.GivID();
            // If allowed, Run gets -Speed on X, Eat(7) runs and NewName(7) follows when NewMove is
            // set.
            if (StopRun(7))
            {
                run.SpeedX = -Speed;
                run.SpeedY = 0;
                run.XTrueOrYFalse = true;
                run.Go = true;
                actions.Eat(7);
                if (run.NewMove)
                {
                    actions.NewName(7);
                }
            }
        }
        // Walking right mirrors the left branch with +Speed on X and way 3.
        if (MoveRight())
        {
            // Starting from scale x = 1, the first frame of D flips to -1. Later frames see -1 and
            // leave it.
            if (transform.localScale.x != -1) { Flip(); }
            move = 1;
            anim.SetFloat("Speed", move);

            myId.GivID();
            if (StopRun(3))
            {
                run.SpeedX = Speed;
                run.SpeedY = 0;
                run.XTrueOrYFalse = true;
                run.Go = true;
                actions.Eat(3);
                if (run.NewMove)
                {
                    actions.NewName(3);
                }
            }
        }
    }



    /// <summary>
    /// Returns false to refuse a step along way, and true for an empty or passable cell. For
    /// horizontal steps, it first refuses whenever a moving stone is at the target or just around
    /// it. It then refuses by the target's Mark: 3, 14, 8 (with an energy drain), 13 while diamonds
    /// are still missing, and stone or water that cannot be pushed.
    /// </summary>
    bool StopRun(int way)
    {


        // Horizontal only: refuse when a stone with Run.Go is at the target cell, to its left or
        // right, above it without GravaOne, or below it with GravaOne. For example, stepping left
        // under a falling stone in the upper-left cell is refused.
        if ((
             (way == 3 || way == 7) && ((GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way] + myId.Coordinates[1])) && GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way] + myId.Coordinates[1])).GetComponent<MyID>().Mark[0] == 5 && GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way] + myId.Coordinates[1])).GetComponent<Actions>().GravaOne == false && GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way] + myId.Coordinates[1])).GetComponent<Run>().Go == true)
              || (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way] + myId.Coordinates[5])) && GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way] + myId.Coordinates[5])).GetComponent<MyID>().Mark[0] == 5 && GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way] + myId.Coordinates[5])).GetComponent<Actions>().GravaOne == true && GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way] + myId.Coordinates[5])).GetComponent<Run>().Go == true)
              || (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way] + myId.Coordinates[3])) && GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way] + myId.Coordinates[3])).GetComponent<MyID>().Mark[0] == 5 && GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way] + myId.Coordinates[3])).GetComponent<Run>().Go == true)
              || (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way] + myId.Coordinates[7])) && GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way] + myId.Coordinates[7])).GetComponent<MyID>().Mark[0] == 5 && GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way] + myId.Coordinates[7])).GetComponent<Run>().Go == true)
              || (GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])) && GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).GetComponent<MyID>().Mark[0] == 5 && GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way])).GetComponent<Run>().Go == true))
            ))
        {
            return false;
        }
        // The neighbour's name is built once and reused by the Mark checks below.
        string TerrainWay = "Terrain" + (myId.Place[0] + myId.Coordinates[way]);
        if (GameObject.Find(TerrainWay))
        {


            // Mark 3 always blocks, in every direction.
            if ((GameObject.Find(TerrainWay).GetComponent<MyID>().Mark[0] == 3))
            {
                return false;
            }
            // A stone directly below blocks a downward step.
            if ((way == 5 && GameObject.Find(TerrainWay).GetComponent<MyID>().Mark[0] == 5))
            {
                return false;
            }
            // Mark 8 refuses the step and takes 0.2 from both energy counters. The bar shrinks by
            // 0.02065218 and moves left by half that, 0.01032609, so its left edge stays put while
            // its right edge pulls in. This runs on every call while the key is held and the path
            // is blocked, so the drain repeats each frame.
            if ((GameObject.Find(TerrainWay).GetComponent<MyID>().Mark[0] == 8))
            {
			    energy.EnergyTime -= 0.2f;
				energy.MyTime -= 0.2f;

				GameObject.Find("Energy").transform.localScale = new Vector3(GameObject.Find("Energy").transform.localScale.x-0.02065218f, GameObject.Find("Energy").transform.localScale.y, GameObject.Find("Energy").transform.localScale.z);
				GameObject.Find("Energy").transform.Translate(new Vector2(-0.01032609f, 0.0f));
                return false;
            }
            // Mark 13 blocks until A_Number reaches AS. With AS 12 and 11 collected, the step is
            // refused; at 12 it is allowed.
            if ((GameObject.Find(TerrainWay).GetComponent<MyID>().Mark[0] == 13 && levelCreate.AS > levelCreate.A_Number))
            {
                return false;
            }
            // Mark 14 always blocks.
            if ((GameObject.Find(TerrainWay).GetComponent<MyID>().Mark[0] == 14))
            {
                return false;
            }
            // A stone directly above blocks an upward step.
            if ((GameObject.Find(TerrainWay).GetComponent<MyID>().Mark[0] == 5 && way == 1))
            {
                return false;
            }

            // Any stone with an occupied cell behind it blocks the step, whatever that cell holds.
            if ((GameObject.Find(TerrainWay).GetComponent<MyID>().Mark[0] == 5 && GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way] + myId.Coordinates[way]))))
            {
                return false;
            }
            // Water blocks when the cell behind it holds something other than Mark 1 or 10, the
            // same cases that PushWater declines.
            if ((GameObject.Find(TerrainWay).GetComponent<MyID>().Mark[0] == 9 && GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way] + myId.Coordinates[way])) && GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way] + myId.Coordinates[way])).GetComponent<MyID>().Mark[0] != 1 && GameObject.Find(TerrainWay).GetComponent<MyID>().Mark[0] == 9 && GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way] + myId.Coordinates[way])) && GameObject.Find("Terrain" + (myId.Place[0] + myId.Coordinates[way] + myId.Coordinates[way])).GetComponent<MyID>().Mark[0] != 10))
            {
                return false;
            }
            if ((GameObject.Find(TerrainWay).GetComponent<MyID>().Mark[0] == 5 && way == 1 && levelCreate.ReversFall == true))
            {
                return false;
            }
            return true;
        }
        // No object under the neighbour's name means an empty cell, so the step is allowed.
        return true;
    }
    /// <summary>
    /// True when W, Up or a gamepad vertical axis above 0.3 is held, the character is not moving,
    /// not dead, the game is not stopped and no fire key is held. MoveDown uses -0.3, and MoveLeft
    /// and MoveRight use ±0.5.
    /// </summary>
    bool MoveUp()
    {
        if (((Input.GetKey(KeyCode.W)) && (run.Go == false) && (DeathDrago == false) && (game_DB.StopGame == false))
            || ((Input.GetKey(KeyCode.UpArrow)) && (run.Go == false) && (DeathDrago == false) && (game_DB.StopGame == false))
            || ((GamepadConnected) && (Input.GetAxis("Vertical") > 0.3) && (run.Go == false) && (DeathDrago == false) && (game_DB.StopGame == false))
            )
        {
            // PressSpace makes walking and grabbing mutually exclusive; with fire held, only the
            // grab branch in Update acts.
            if (PressSpace == false)
            {return true;}
            else
            {return false;}
        }
        else 
        {return false;}
    }
    /// <summary>
    /// Same conditions as MoveUp with S, Down or a vertical axis below -0.3.
    /// </summary>
    bool MoveDown()
    {
        if (((Input.GetKey(KeyCode.S)) && (run.Go == false) && (DeathDrago == false) && (game_DB.StopGame == false))
            || ((Input.GetKey(KeyCode.DownArrow)) && (run.Go == false) && (DeathDrago == false) && (game_DB.StopGame == false))
            || ((GamepadConnected) && (Input.GetAxis("Vertical") < -0.3) && (run.Go == false) && (DeathDrago == false) && (game_DB.StopGame == false))
            )
        {
            if (PressSpace == false)
            {return true;}
            else
            {return false;}
        }
        else 
        {return false;}
    }
    /// <summary>
    /// Horizontal axis threshold of -0.5, stricter than the vertical 0.3.
    /// </summary>
    bool MoveLeft()
    {
        if (((Input.GetKey(KeyCode.A)) && (run.Go == false) && (DeathDrago == false) && (game_DB.StopGame == false))
            || ((Input.GetKey(KeyCode.LeftArrow)) && (run.Go == false) && (DeathDrago == false) && (game_DB.StopGame == false))
            || ((GamepadConnected) && (Input.GetAxis("Horizontal") < -0.5) && (run.Go == false) && (DeathDrago == false) && (game_DB.StopGame == false))
            )
        {
            if (PressSpace == false)
            { return true; }
            else
            { return false; }
        }
        else
        { return false; }
    }
    /// <summary>
    /// Right needs D, the Right arrow or a horizontal axis above 0.5, with the same movement,
    /// death, stop and fire conditions.
    /// </summary>
    bool MoveRight()
    {
        if (((Input.GetKey(KeyCode.D)) && (run.Go == false) && (DeathDrago == false) && (game_DB.StopGame == false))
            || ((Input.GetKey(KeyCode.RightArrow)) && (run.Go == false) && (DeathDrago == false) && (game_DB.StopGame == false))
            || ((GamepadConnected) && (GamepadConnected) && (Input.GetAxis("Horizontal") > 0.5) && (run.Go == false) && (DeathDrago == false) && (game_DB.StopGame == false))
            )
        {
            if (PressSpace == false)
            { return true; }
            else
            { return false; }
        }
        else
        { return false; }
    }
}
