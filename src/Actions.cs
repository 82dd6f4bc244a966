/*
 * Drives the behaviour of one grid object: falling, diagonal falling, reversed-gravity rising,
 * being eaten or pushed, water moving, and destroying barriers. Objects find each other only by
 * name: a cell is the GameObject named "Terrain" plus the integer in MyID.Place[0], and offsets
 * for directions 1 to 8 come from MyID.Coordinates. Because of this, every move has to rename the
 * object and advance Place[0] together. Otherwise later lookups find the wrong cell or none.
 * Actions are started through the Go flag: Radar, Off_Barrier and other objects set Go, and Update
 * then runs The_Main_Action once. That method reads MyID.Mark[0] and enables the Falls or
 * FallDiagonals components, or calls Fall and ReversFall.
 */
using UnityEngine;

/// <summary>
/// Across the file, direction 5 pairs with a negative Run.SpeedY and direction 1 with a positive
/// one. Direction 3 pairs with a positive Run.SpeedX and direction 7 with a negative one.
/// Directions 4 and 6 are checked only as side neighbours before a diagonal fall.
/// </summary>
public class Actions : MonoBehaviour {

	/// <summary>
	/// Per-object state read all through this class: Place[0] is the cell index, Coordinates holds
	/// the offsets for each direction, and Mark[0] is the type code that the switch in
	/// The_Main_Action branches on.
	/// </summary>
	private MyID myId;
	private Run run;
	private LevelCreate levelCreate;
	private Falls falls;
	private FallDiagonals fallDiagonals;
	private Game_DB game_DB;

	/// <summary>
	/// One-shot trigger. Whoever sets it gets one call to The_Main_Action on this object's next
	/// Update, after which Update clears it again.
	/// </summary>
	public bool Go;
	public bool bbb;
	public bool MayFall;
	public bool P;

	/// <summary>
	/// Filled by Off_Barrier with every object tagged "EnergyBarrier" that exists when it runs.
	/// </summary>
	public GameObject[] EBObjects;
	public GameObject[] AObjects;
	/// <summary>
	/// Number of entries in EBObjects, stored as a float and used as the loop bound in Off_Barrier.
	/// </summary>
	public float AS;

	/// <summary>
	/// Starting speed for Run movement started here. Eat overwrites it with 0.15 on this component,
	/// so Fall and ReversFall on the same object use that value afterwards.
	/// </summary>
	public float Speed = 0.1f;

	/// <summary>
	/// Each clip is played with AudioSource.PlayClipAtPoint at this object's position, and only
	/// when game_DB.SoundOn equals 1.
	/// </summary>
	public AudioClip Par_A;
	public AudioClip Shipenie_A;
	public AudioClip EatGround_A;
	public AudioClip MoveStone_A;
	public AudioClip Tumbler_A;

	/// <summary>
	/// When set, cases 4, 5, 7, 10 and 11 of The_Main_Action rise through ReversFall instead of
	/// falling, and PushThis looks at Presence[1] instead of Presence[5].
	/// </summary>
	public bool GravaOne;

	/// <summary>
	/// Caches sibling components and two scene objects found by name. Scene objects named "Game_DB"
	/// and "LevelCreate" must therefore exist before this object wakes.
	/// </summary>
	void Awake () {
		game_DB = GameObject.Find("Game_DB").GetComponent<Game_DB>();
		myId = gameObject.GetComponent<MyID>();
		run = gameObject.GetComponent<Run>();
		falls = gameObject.GetComponent<Falls>();
		fallDiagonals = gameObject.GetComponent<FallDiagonals>();
		levelCreate = GameObject.Find("LevelCreate").GetComponent<LevelCreate>();
	}

	void Start () {
	}

	/// <summary>
	/// Update only acts on the Go flag. Go is cleared after the action, so an action that sets Go
	/// on this same object again is dropped.
	/// </summary>
	void Update () {
		if (Go) {		
			The_Main_Action ();
			Go = false;
		}
	}

	/// <summary>
	/// Wakes the neighbours of one cell so they re-evaluate themselves. The index passed in selects
	/// an entry of Place, not a direction; the callers here pass 0, the object's own cell.
	/// </summary>
	public void Radar (int way) {
		// Marking itself first means that when a woken neighbour calls Radar in turn, this object
		// is skipped by the Antiradar check below.
		myId.Antiradar = true;
		for (int i = 1; i <= 8; i++) {
			// For example, with Place[0] = 25 and an offset of 10 for direction i, the neighbour
			// looked up is "Terrain35".
			int neighbour = myId.Place [way] + myId.Coordinates [i];
			if (GameObject.Find ("Terrain" + neighbour) && !GameObject.Find ("Terrain" + neighbour).GetComponent<MyID> ().Antiradar) {
				// Neighbours with Mark 4, 5, 7, 10 or 11 are woken. Mark 1 is woken only while
				// levelCreate.ReverseGround is on.
				if (GameObject.Find ("Terrain" + neighbour).GetComponent<MyID> ().Mark [0] == 4 || GameObject.Find ("Terrain" + neighbour).GetComponent<MyID> ().Mark [0] == 5 || GameObject.Find ("Terrain" + neighbour).GetComponent<MyID> ().Mark [0] == 7 || GameObject.Find ("Terrain" + neighbour).GetComponent<MyID> ().Mark [0] == 10 || GameObject.Find ("Terrain" + neighbour).GetComponent<MyID> ().Mark [0] == 11 || (levelCreate.ReverseGround && GameObject.Find ("Terrain" + neighbour).GetComponent<MyID> ().Mark [0] == 1)) {
					// Sets the flag instead of calling The_Main_Action directly, so the neighbour
					// acts during its own Update.
					GameObject.Find ("Terrain" + neighbour).GetComponent<Actions> ().Go = true;	
				}
			}
		}
	}

	/// <summary>
	/// Removes every energy barrier in the scene and wakes the cell in direction 1 of each one.
	/// Cases 5 and 10 of The_Main_Action call this after destroying an object with Mark 14.
	/// </summary>
	public void Off_Barrier () {

		bool GoX  = false;

		// Proof is only read when GoX is true, and in that case it has just been set to the
		// barrier's neighbour cell.
		GameObject Proof = GameObject.Find ("Terrain1");

		// The tag is searched again on each call, so barriers created later are included.
		EBObjects = GameObject.FindGameObjectsWithTag ("EnergyBarrier");
		AS = EBObjects.Length;

		// For each barrier, the cell at Place[0] + Coordinates[1] is the one released below.
		for (int i = 0; i < AS; i++) {
			if (GameObject.Find ("Terrain" + (EBObjects [i].GetComponent<MyID> ().Place [0] + EBObjects [i].GetComponent<MyID> ().Coordinates [1]))) {
				Proof = GameObject.Find ("Terrain" + (EBObjects [i].GetComponent<MyID> ().Place [0] + EBObjects [i].GetComponent<MyID> ().Coordinates [1]));
			}
			if (GameObject.Find ("Terrain" + (EBObjects [i].GetComponent<MyID> ().Place [0] + EBObjects [i].GetComponent<MyID> ().Coordinates [1])) ) {
				Proof = GameObject.Find ("Terrain" + (EBObjects [i].GetComponent<MyID> ().Place [0] + EBObjects [i].GetComponent<MyID> ().Coordinates [1]));
				GoX = true;
				// Clearing Antiradar lets that cell be woken again by Radar and lets it start a
				// diagonal fall onto others.
				GameObject.Find ("Terrain" + (EBObjects [i].GetComponent<MyID> ().Place [0] + EBObjects [i].GetComponent<MyID> ().Coordinates [1])).GetComponent<MyID> ().Antiradar = false;
			}
			// MyDestroy clears the barrier's name first, so it can no longer be found as a cell.
			EBObjects [i].GetComponent<Actions> ().MyDestroy ();
			// The released cell re-evaluates on its next Update, for example to start falling into
			// the space the barrier leaves.
			if (GoX) {
				Proof.GetComponent<MyID> ().Antiradar = false;
				Proof.GetComponent<Actions> ().Go = true;
			}
			GoX = false;
		}
	}

	/// <summary>
	/// Acts only when this object has Mark 5. It starts the object in direction way moving along
	/// positive x at Speed, shifts its Place by the offset for direction 3, and renames it one step
	/// further in direction way.
	/// </summary>
	public void MoveThis (int way) {
		if (myId.Mark [0] == 5) {
			int there = myId.Place [0] + myId.Coordinates [way];
			GameObject.Find ("Terrain" + there).GetComponent<Run> ().SpeedX = Speed;
			GameObject.Find ("Terrain" + there).GetComponent<Run> ().SpeedY = 0;
			GameObject.Find ("Terrain" + there).GetComponent<Run> ().XTrueOrYFalse = true;
			GameObject.Find ("Terrain" + there).GetComponent<Run> ().Go = true;
			GameObject.Find ("Terrain" + there).GetComponent<MyID> ().Place [0] = GameObject.Find ("Terrain" + there).GetComponent<MyID> ().Place [0] + myId.Coordinates [3];
			GameObject.Find ("Terrain" + there).name = "Terrain" + (there + myId.Coordinates [way]);
		}
	}

	/// <summary>
	/// Removes this object from the grid. It clears its name, releases the cell in direction 1,
	/// runs the object named "Target", and enables Personal_destroy.
	/// </summary>
	public void MyDestroy () {
		// With the name cleared, name-based lookups no longer find this object as a cell, even
		// before it is actually destroyed.
		name = string.Empty;
		// The cell in direction 1 gets Antiradar cleared so that it can be woken and can fall into
		// the gap.
		if (GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [1]))) {
			GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [1])).GetComponent<MyID> ().Antiradar = false;
		}
		// For each of the eight directions, if an object named "Target" exists, its
		// The_Main_Action runs. Eat gives that name to the cell it eats.
		for (int i = 1; i <= 8; i++) {		
			int there = myId.Place [0] + myId.Coordinates [i];
			if (GameObject.Find ("Target")) {
				GameObject.Find ("Target").GetComponent<Actions> ().The_Main_Action ();
			}
		}
		// Personal_destroy is enabled for every object passed in here, including Mark 11 objects.
		gameObject.GetComponent<Personal_destroy>().enabled = true;
		// Mark 11 objects are also destroyed at once through Unity's Destroy.
		if (myId.Mark [0] == 11) {
			Destroy (gameObject);
		}
	}

	/// <summary>
	/// Moves this object one step in direction way in name-based lookups: Place[0] grows by that
	/// offset and the name follows.
	/// </summary>
	public void NewName (int way) {
		myId.Place [0] += myId.Coordinates [way];
		name = "Terrain" + myId.Place [0];
	}

	/// <summary>
	/// Looks at two cells in direction way: the cell next to this object and the one beyond it.
	/// Depending on their Marks, it calls MyDestroy on one or both.
	/// </summary>
	private void PutsOutFire (int way) {
		int there = myId.Place [0] + myId.Coordinates [way];			
		if (GameObject.Find ("Terrain" + there) && GameObject.Find ("Terrain" + there).GetComponent<MyID> ().Mark [0] == 9) {
			if (GameObject.Find ("Terrain" + there).GetComponent<MyID> ().Mark [0] == 5 && GameObject.Find ("Terrain" + (there + myId.Coordinates [way])).GetComponent<MyID> ().Mark [0] == 10) {
				GameObject.Find ("Terrain" + there).GetComponent<Actions> ().MyDestroy ();
				GameObject.Find ("Terrain" + (there + myId.Coordinates [way])).GetComponent<Actions> ().MyDestroy ();
			} else if (GameObject.Find ("Terrain" + there).GetComponent<MyID> ().Mark [0] == 5 && GameObject.Find ("Terrain" + (there + myId.Coordinates [way])).GetComponent<MyID> ().Mark [0] == 1) {
				GameObject.Find ("Terrain" + (there + myId.Coordinates [way])).GetComponent<Actions> ().MyDestroy ();
			}
		}
	}
		
	/// <summary>
	/// Re-evaluates this object by Mark[0] and starts a fall or a diagonal fall. Mark 1 only does
	/// so on certain levels, Marks 5 and 10 also react to special cells underneath, and any other
	/// Mark does nothing.
	/// </summary>
	public void The_Main_Action () {
		
		// GivID runs first, so the switch and the checks after it read whatever state GivID leaves
		// in myId.
		myId.GivID ();

		switch (myId.Mark [0]) {
		case 1:
			
			// Mark 1 objects act only on levels 13, 17 and 22. On other levels case 1 does
			// nothing.
			if (game_DB.NowLevel == 13 || game_DB.NowLevel == 17 || game_DB.NowLevel == 22) {
				if (!GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])) && !myId.IFall && myId.Mark [0] != 2) {
					myId.IFall = true;
				}
				// Chooses between reversed and normal falling using LevelCreate's ReversFall flag,
				// looked up by name each time, not this object's GravaOne.
				if (GameObject.Find ("LevelCreate").GetComponent<LevelCreate> ().ReversFall) {
					ReversFall ();
				} else if (!myId.Stop && !myId.Presence [5]) {
					// Falls is enabled with MyTime 100. Other cases lower this to 99 when
					// game_DB.DeathDrago is set.
					falls.MyTime = 100;
					falls.enabled = true;
				}
				// A diagonal fall starts when the cell in direction 5 holds a Mark from 3 to 11
				// that is neither stopped nor marked Antiradar.
				if (GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5]))) {
					if (GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 3 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 4 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 5 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 6 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 7 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 8 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 9 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 10 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 11) {
						if (!GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Stop && !GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Antiradar) {
							fallDiagonals.enabled = true;
						}
					}
				}
			}
			break;

		case 4:
			// With GravaOne set, the object rises through ReversFall; otherwise it falls when not
			// stopped and nothing is reported in direction 5.
			if (GravaOne) {
				ReversFall ();
			} else if (!myId.Stop && !myId.Presence [5]) {
				falls.MyTime = 100;
				falls.enabled = true;
				if (!myId.IFall) {
					myId.IFall = true;
				}
			}
			if (GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5]))) {
				if (GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 3 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 4 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 5 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 6 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 7 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 8 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 9 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 10 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 11) {

					if (!GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Stop && !GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Antiradar) {
						// Case 4 also needs at least one of the side cells in directions 4 and 6
						// to be missing before it slides diagonally.
						if (!GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [4])) || !GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [6]))) {
							fallDiagonals.enabled = true;
						}
					}
				}
			}
			break;

		case 5:

			// IFall is set only while game_DB.AllFalls is below 10.
			if (!GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])) && !myId.IFall && myId.Mark [0] != 2 && game_DB.AllFalls < 10) {
				myId.IFall = true;
			}
			if (GravaOne) {
				ReversFall ();
			} else {
				// Landing on a Mark 14 object destroys it, plays the tumbler clip and removes
				// every energy barrier through Off_Barrier. Presence[5] is cleared first so the
				// fall check below treats the cell as free.
				if (GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])) && GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 14) {
					myId.Presence [5] = false;
					GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<Actions> ().MyDestroy ();
                    if (game_DB.SoundOn == 1)
                        AudioSource.PlayClipAtPoint(Tumbler_A, transform.position);
                    // Off_Barrier then wakes the cell in direction 1 of each barrier so it can
                    // fall into the opened space.
                    Off_Barrier ();
				}
				// Landing on a Mark 10 object while not stopped spawns the "FireDrago" prefab at
				// this position and destroys this object.
				if (GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])) && GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 10 && !myId.Stop && myId.Mark [0] != 10) {
                    if (game_DB.SoundOn == 1)
                        AudioSource.PlayClipAtPoint(Shipenie_A, transform.position);
                    // The prefab is loaded from Resources once and cached on game_DB.Bearn, so
                    // later spawns reuse it.
                    if (game_DB.Bearn == null)
                        game_DB.Bearn = (GameObject)Resources.Load("FireDrago");
                    // z is fixed at -150, so the effect keeps this object's x and y but sits at a
                    // separate depth from the grid.
                    GameObject Fire = Instantiate(game_DB.Bearn, new Vector3 (transform.position.x, transform.position.y, -150), transform.rotation) as GameObject;
					Fire.name = "FireDrago";
					Fire.transform.parent = GameObject.Find ("Level").transform;
					// Unity's Destroy takes effect at the end of the frame, so the rest of this
					// method still runs with this object present.
					Destroy (gameObject);
				}
				// Unlike the other cases, a Mark 5 object also needs its own Antiradar cleared
				// before Falls is enabled.
				if (!myId.Stop && !myId.Presence [5] && !myId.Antiradar) {
					falls.MyTime = 100;
					if (game_DB.DeathDrago) {
						// DeathDrago selects MyTime 99 instead of 100. How Falls uses this value
						// is decided inside Falls.
						falls.MyTime = 99;
					}
					falls.enabled = true;
				}
			}
			if (GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5]))) {
				// Mark 10 is absent from this list, so a Mark 5 object never starts a diagonal
				// slide off a Mark 10 object; the branch above handles that case.
				if (GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 3 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 4 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 5 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 6 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 7 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 8 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 9 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 11) {

					if (!GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Stop && !GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Antiradar) {
						// A slide needs a side neighbour in direction 4 or 6 that is missing or
						// has Mark 2.
						if ((GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [4])) && GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [4])).GetComponent<MyID> ().Mark [0] == 2) || (GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [6])) && GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [6])).GetComponent<MyID> ().Mark [0] == 2) || (!GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [4])) || !GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [6])))) {
							fallDiagonals.enabled = true;
						}
					}
				}
			}

			break;

		// Case 7 follows case 4 but has no side-neighbour condition, and it uses the DeathDrago
		// timing.
		case 7:
			if (GravaOne) {
				ReversFall ();
			} else if (!myId.Stop && !myId.Presence [5]) {
				falls.MyTime = 100;
				if (game_DB.DeathDrago) {
					falls.MyTime = 99;
				}
				falls.enabled = true;
			}
			if (GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5]))) {
				if (GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 3 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 4 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 5 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 6 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 7 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 8 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 9 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 10 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 11) {
					if (!GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Stop && !GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Antiradar) {
						fallDiagonals.enabled = true;
					}
				}
			}
			break;

		// Case 10 combines case 7's fall with case 5's handling of a Mark 14 object below.
		case 10:
			if (GravaOne) {
				ReversFall ();
			} else if (!myId.Stop && !myId.Presence [5]) {
				falls.MyTime = 100;
				if (game_DB.DeathDrago) {
					falls.MyTime = 99;
				}
				falls.enabled = true;
			}
			// Same order as in case 5: clear Presence[5], destroy the Mark 14 object, play the
			// tumbler clip if sound is on, then open all barriers.
			if (GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])) && GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 14) {
				myId.Presence [5] = false;
				GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<Actions> ().MyDestroy ();
                if (game_DB.SoundOn == 1)
                    AudioSource.PlayClipAtPoint(Tumbler_A, transform.position);
                Off_Barrier ();
			}
			if (GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5]))) {
				if (GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 3 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 4 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 5 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 6 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 7 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 8 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 9 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 10 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 11) {
					if (!GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Stop && !GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Antiradar) {
						fallDiagonals.enabled = true;
					}
				}
			}
			break;

		// Case 11 has the same logic as case 7.
		case 11:
			if (GravaOne) {
				ReversFall ();
			} else if (!myId.Stop && !myId.Presence [5]) {
				falls.MyTime = 100;
				if (game_DB.DeathDrago) {
					falls.MyTime = 99;
				}
				falls.enabled = true;
			}
			if (GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5]))) {
				if (GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 3 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 4 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 5 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 6 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 7 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 8 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 9 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 10 || GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Mark [0] == 11) {
					if (!GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Stop && !GameObject.Find ("Terrain" + (myId.Place [0] + myId.Coordinates [5])).GetComponent<MyID> ().Antiradar) {
						fallDiagonals.enabled = true;
					}
				}
			}
			break;

		// Marks without a case, including 2, 3, 6, 8 and 9, do nothing here.
		default:
			break;
		}
	}

	/// <summary>
	/// Handles this object acting on the cell in direction way. That cell is held with Stop and
	/// then eaten, pushed, or, for a Mark 9 object, moved on, which may first destroy a Mark 10 or
	/// Mark 1 object beyond it.
	/// </summary>
	public void Eat (int way) {

		// The speed set here stays on this component and is also used by the Run setups below.
		Speed = 0.15f;
		float SpeedEat;

		// A push moves the pushed object along x: positive SpeedEat for direction 3, negative for
		// any other way.
		if (way == 3) {
			SpeedEat = Speed;
		} else {
			SpeedEat = Speed * (-1);
		}

		// For example, with Place[0] = 25 and an offset of 1 for direction 3, the target is
		// "Terrain26".
		int there = myId.Place [0] + myId.Coordinates [way];
		if (GameObject.Find ("Terrain" + there)) {
			// Stop is set before any branch runs, so the target is held even when none of the
			// branches below applies.
			GameObject.Find ("Terrain" + there).GetComponent<MyID> ().Stop = true;
		}

		if (GameObject.Find ("Terrain" + there)) {
			// An eaten cell is renamed "Target". It leaves the grid lookup, and MyDestroy later
			// finds it under this name and runs its The_Main_Action.
			if (EatThis (way)) {
				GameObject.Find ("Terrain" + there).name = "Target";
			} else if (PushThis (way)) {
				if (!GameObject.Find ("Terrain" + myId.Place [0] + myId.Coordinates [6]) || !GameObject.Find ("Terrain" + myId.Place [0] + myId.Coordinates [4])) {
                    if (game_DB.SoundOn == 1)
                        AudioSource.PlayClipAtPoint(MoveStone_A, transform.position);
                    GameObject.Find ("Terrain" + there).GetComponent<MyID> ().Stop = true;
				}
				// GivID is called on the pushed object before its movement and Place are changed.
				GameObject.Find ("Terrain" + there).GetComponent<MyID> ().GivID ();
				GameObject.Find ("Terrain" + there).GetComponent<Run> ().SpeedX = SpeedEat;
				GameObject.Find ("Terrain" + there).GetComponent<Run> ().SpeedY = 0;
				GameObject.Find ("Terrain" + there).GetComponent<Run> ().XTrueOrYFalse = true;
				GameObject.Find ("Terrain" + there).GetComponent<Run> ().Go = true;
				// For example, a pushed object at "Terrain26" with an offset of 1 gets Place[0] =
				// 27 and is renamed "Terrain27".
				GameObject.Find ("Terrain" + there).GetComponent<MyID> ().Place [0] = GameObject.Find ("Terrain" + there).GetComponent<MyID> ().Place [0] + myId.Coordinates [way];
				GameObject.Find ("Terrain" + there).name = "Terrain" + (there + myId.Coordinates [way]);
			} else if (Water (way)) {
				if (way == 1) {
					// Mark 10 beyond the water object: score goes up by 100, steam spawns on that
					// cell, the water object is destroyed and the Mark 10 object goes through
					// MyDestroy.
					if (GameObject.Find ("Terrain" + (there + myId.Coordinates [way])) && GameObject.Find ("Terrain" + (there + myId.Coordinates [way])).GetComponent<MyID> ().Mark [0] == 10) {
						levelCreate.Score += 100;
                        if (game_DB.SoundOn == 1)
                            AudioSource.PlayClipAtPoint(Par_A, transform.position);
                        if (game_DB.Steam == null)
                            game_DB.Steam = (GameObject)Resources.Load("Steam");                            
                        GameObject Steam = Instantiate(game_DB.Steam, new Vector3(GameObject.Find ("Terrain" + (there + myId.Coordinates [way])).transform.position.x, GameObject.Find ("Terrain" + (there + myId.Coordinates [way])).transform.position.y, -150), transform.rotation) as GameObject;
						Steam.name = "FireDrago";
						Steam.transform.parent = GameObject.Find ("Level").transform;
						// Both score labels are set from the same formatted string produced by
						// levelCreate.Scores.
						GameObject.Find ("Score_Text").GetComponent<TextMesh> ().text = levelCreate.Scores (levelCreate.Score);
						GameObject.Find ("Score_Text_S").GetComponent<TextMesh> ().text = levelCreate.Scores (levelCreate.Score);
						// The water object itself is destroyed in this branch, while the Mark 10
						// object goes through MyDestroy so that its neighbours are released.
						Destroy (GameObject.Find ("Terrain" + there));
						GameObject.Find ("Terrain" + (there + myId.Coordinates [way])).GetComponent<Actions> ().MyDestroy ();
					} else if (GameObject.Find ("Terrain" + (there + myId.Coordinates [way])) && GameObject.Find ("Terrain" + (there + myId.Coordinates [way])).GetComponent<MyID> ().Mark [0] == 1) {
                        if (game_DB.SoundOn == 1)
                            AudioSource.PlayClipAtPoint(EatGround_A, transform.position);
                        if (game_DB.FlagmentsForEat == null)
                            game_DB.FlagmentsForEat = (GameObject)Resources.Load("FlagmentsForEat");
                        GameObject FFE = Instantiate(game_DB.FlagmentsForEat, new Vector3(GameObject.Find ("Terrain" + (there + myId.Coordinates [way])).transform.position.x, GameObject.Find ("Terrain" + (there + myId.Coordinates [way])).transform.position.y, -150), transform.rotation) as GameObject;
						// With levelCreate.Grava_on, the particles' gravityModifier is -1, so they
						// move against normal gravity.
						if (levelCreate.Grava_on) {
							FFE.GetComponent<ParticleSystem> ().gravityModifier = -1f;
						}
						FFE.name = "FlagmentsForEat";
						// Colour depends on the level range: 9–16 white at half alpha, 17–24
						// yellow at half alpha, 25–32 opaque green. Levels outside these ranges
						// keep the prefab's colour.
						if (game_DB.NowLevel >= 9 && game_DB.NowLevel <= 16) {
							FFE.GetComponent<ParticleSystem> ().startColor = new Color (1f, 1f, 1f, 0.5f);
						} else if (game_DB.NowLevel >= 17 && game_DB.NowLevel <= 24) {
							FFE.GetComponent<ParticleSystem> ().startColor = new Color (1f, 1f, 0.12f, 0.5f);
						} else if (game_DB.NowLevel >= 25 && game_DB.NowLevel <= 32) {
							FFE.GetComponent<ParticleSystem> ().startColor = new Color (0, 1f, 0.50f, 1f);
						}
						FFE.transform.parent = GameObject.Find ("Level").transform;
						GameObject.Find ("Terrain" + (there + myId.Coordinates [way])).GetComponent<Actions> ().MyDestroy ();
					}
					// Moving up in direction 1: Run gets a positive SpeedY, and Place and name
					// advance by one offset, as in the push branch.
					GameObject.Find ("Terrain" + there).GetComponent<MyID> ().GivID ();
					GameObject.Find ("Terrain" + there).GetComponent<Run> ().Go = true;
					GameObject.Find ("Terrain" + there).GetComponent<Run> ().SpeedX = 0;
					GameObject.Find ("Terrain" + there).GetComponent<Run> ().SpeedY = Speed;
					GameObject.Find ("Terrain" + there).GetComponent<Run> ().XTrueOrYFalse = false;
					GameObject.Find ("Terrain" + there).GetComponent<MyID> ().Place [0] = GameObject.Find ("Terrain" + there).GetComponent<MyID> ().Place [0] + myId.Coordinates [way];
					GameObject.Find ("Terrain" + there).name = "Terrain" + (there + myId.Coordinates [way]);
				} else if (way == 5) {
					if (GameObject.Find ("Terrain" + (there + myId.Coordinates [way])) && GameObject.Find ("Terrain" + (there + myId.Coordinates [way])).GetComponent<MyID> ().Mark [0] == 10) {
						levelCreate.Score += 100;
                        if (game_DB.SoundOn == 1)
                            AudioSource.PlayClipAtPoint(Par_A, transform.position);
                        if (game_DB.Steam == null)
                            game_DB.Steam = (GameObject)Resources.Load("Steam");
                        GameObject Steam = Instantiate(game_DB.Steam, new Vector3(GameObject.Find ("Terrain" + (there + myId.Coordinates [way])).transform.position.x, GameObject.Find ("Terrain" + (there + myId.Coordinates [way])).transform.position.y, -150), transform.rotation) as GameObject;
						Steam.name = "FireDrago";
						Steam.transform.parent = GameObject.Find ("Level").transform;
						GameObject.Find ("Score_Text").GetComponent<TextMesh> ().text = levelCreate.Scores (levelCreate.Score);
						GameObject.Find ("Score_Text_S").GetComponent<TextMesh> ().text = levelCreate.Scores (levelCreate.Score);
						Destroy (GameObject.Find ("Terrain" + there));
						GameObject.Find ("Terrain" + (there + myId.Coordinates [way])).GetComponent<Actions> ().MyDestroy ();
					} else if (GameObject.Find ("Terrain" + (there + myId.Coordinates [way])) && GameObject.Find ("Terrain" + (there + myId.Coordinates [way])).GetComponent<MyID> ().Mark [0] == 1) {
                        if (game_DB.SoundOn == 1)
                            AudioSource.PlayClipAtPoint(EatGround_A, transform.position);
                        if (game_DB.FlagmentsForEat == null)
                            game_DB.FlagmentsForEat = (GameObject)Resources.Load("FlagmentsForEat");
                        GameObject FFE = Instantiate(game_DB.FlagmentsForEat, new Vector3(GameObject.Find ("Terrain" + (there + myId.Coordinates [way])).transform.position.x, GameObject.Find ("Terrain" + (there + myId.Coordinates [way])).transform.position.y, -150), transform.rotation) as GameObject;
						if (levelCreate.Grava_on) {
							FFE.GetComponent<ParticleSystem> ().gravityModifier = -1f;
						}
						FFE.name = "FlagmentsForEat";
						if (game_DB.NowLevel >= 9 && game_DB.NowLevel <= 16) {
							FFE.GetComponent<ParticleSystem> ().startColor = new Color (1f, 1f, 1f, 0.5f);
						} else if (game_DB.NowLevel >= 17 && game_DB.NowLevel <= 24) {
							FFE.GetComponent<ParticleSystem> ().startColor = new Color (1f, 1f, 0.12f, 0.5f);
						} else if (game_DB.NowLevel >= 25 && game_DB.NowLevel <= 32) {
							FFE.GetComponent<ParticleSystem> ().startColor = new Color (0, 1f, 0.50f, 1f);
						}
						FFE.transform.parent = GameObject.Find ("Level").transform;
						GameObject.Find ("Terrain" + (there + myId.Coordinates [way])).GetComponent<Actions> ().MyDestroy ();
					}
					GameObject.Find ("Terrain" + there).GetComponent<MyID> ().GivID ();
					GameObject.Find ("Terrain" + there).GetComponent<Run> ().Go = true;
					GameObject.Find ("Terrain" + there).GetComponent<Run> ().SpeedX = 0;
					// A negative SpeedY matches direction 5, as in Fall.
					GameObject.Find ("Terrain" + there).GetComponent<Run> ().SpeedY = -Speed;
					GameObject.Find ("Terrain" + there).GetComponent<Run> ().XTrueOrYFalse = false;
					GameObject.Find ("Terrain" + there).GetComponent<MyID> ().Place [0] = GameObject.Find ("Terrain" + there).GetComponent<MyID> ().Place [0] + myId.Coordinates [way];
					GameObject.Find ("Terrain" + there).name = "Terrain" + (there + myId.Coordinates [way]);
				} else if (way == 7) {
					if (GameObject.Find ("Terrain" + (there + myId.Coordinates [way])) && GameObject.Find ("Terrain" + (there + myId.Coordinates [way])).GetComponent<MyID> ().Mark [0] == 10) {
						levelCreate.Score += 100;
                        if (game_DB.SoundOn == 1)
                            AudioSource.PlayClipAtPoint(Par_A, transform.position);
                        if (game_DB.Steam == null)
                            game_DB.Steam = (GameObject)Resources.Load("Steam");
                        GameObject Steam = Instantiate(game_DB.Steam, new Vector3(GameObject.Find ("Terrain" + (there + myId.Coordinates [way])).transform.position.x, GameObject.Find ("Terrain" + (there + myId.Coordinates [way])).transform.position.y, -150), transform.rotation) as GameObject;
						Steam.name = "FireDrago";
						Steam.transform.parent = GameObject.Find ("Level").transform;
						GameObject.Find ("Score_Text").GetComponent<TextMesh> ().text = levelCreate.Scores (levelCreate.Score);
						GameObject.Find ("Score_Text_S").GetComponent<TextMesh> ().text = levelCreate.Scores (levelCreate.Score);
						Destroy (GameObject.Find ("Terrain" + there));
						GameObject.Find ("Terrain" + (there + myId.Coordinates [way])).GetComponent<Actions> ().MyDestroy ();
					} else if (GameObject.Find ("Terrain" + (there + myId.Coordinates [way])) && GameObject.Find ("Terrain" + (there + myId.Coordinates [way])).GetComponent<MyID> ().Mark [0] == 1) {
                        if (game_DB.SoundOn == 1)
                            AudioSource.PlayClipAtPoint(EatGround_A, transform.position);
                        if (game_DB.FlagmentsForEat == null)
                            game_DB.FlagmentsForEat = (GameObject)Resources.Load("FlagmentsForEat");
                        GameObject FFE = Instantiate(game_DB.FlagmentsForEat, new Vector3(GameObject.Find ("Terrain" + (there + myId.Coordinates [way])).transform.position.x, GameObject.Find ("Terrain" + (there + myId.Coordinates [way])).transform.position.y, -150), transform.rotation) as GameObject;
						if (levelCreate.Grava_on) {
							FFE.GetComponent<ParticleSystem> ().gravityModifier = -1f;
						}
						FFE.name = "FlagmentsForEat";
						if (game_DB.NowLevel >= 9 && game_DB.NowLevel <= 16) {
							FFE.GetComponent<ParticleSystem> ().startColor = new Color (1f, 1f, 1f, 0.5f);
						} else if (game_DB.NowLevel >= 17 && game_DB.NowLevel <= 24) {
							FFE.GetComponent<ParticleSystem> ().startColor = new Color (1f, 1f, 0.12f, 0.5f);
						} else if (game_DB.NowLevel >= 25 && game_DB.NowLevel <= 32) {
							FFE.GetComponent<ParticleSystem> ().startColor = new Color (0, 1f, 0.50f, 1f);
						}
						FFE.transform.parent = GameObject.Find ("Level").transform;
						GameObject.Find ("Terrain" + (there + myId.Coordinates [way])).GetComponent<Actions> ().MyDestroy ();
					}
					GameObject.Find ("Terrain" + there).GetComponent<MyID> ().GivID ();
					GameObject.Find ("Terrain" + there).GetComponent<Run> ().Go = true;
					// A negative SpeedX with XTrueOrYFalse true moves the object along x toward
					// direction 7.
					GameObject.Find ("Terrain" + there).GetComponent<Run> ().SpeedX = -Speed;
					GameObject.Find ("Terrain" + there).GetComponent<Run> ().SpeedY = 0;
					GameObject.Find ("Terrain" + there).GetComponent<Run> ().XTrueOrYFalse = true;
					GameObject.Find ("Terrain" + there).GetComponent<MyID> ().Place [0] = GameObject.Find ("Terrain" + there).GetComponent<MyID> ().Place [0] + myId.Coordinates [way];
					GameObject.Find ("Terrain" + there).name = "Terrain" + (there + myId.Coordinates [way]);
				} else if (way == 3) {
					if (GameObject.Find ("Terrain" + (there + myId.Coordinates [way])) && GameObject.Find ("Terrain" + (there + myId.Coordinates [way])).GetComponent<MyID> ().Mark [0] == 10) {
						levelCreate.Score += 100;
                        if (game_DB.SoundOn == 1)
                            AudioSource.PlayClipAtPoint(Par_A, transform.position);
                        if (game_DB.Steam == null)
                            game_DB.Steam = (GameObject)Resources.Load("Steam");
                        GameObject Steam = Instantiate(game_DB.Steam, new Vector3(GameObject.Find ("Terrain" + (there + myId.Coordinates [way])).transform.position.x, GameObject.Find ("Terrain" + (there + myId.Coordinates [way])).transform.position.y, -150), transform.rotation) as GameObject;
						Steam.name = "FireDrago";
						Steam.transform.parent = GameObject.Find ("Level").transform;
						GameObject.Find ("Score_Text").GetComponent<TextMesh> ().text = levelCreate.Scores (levelCreate.Score);
						GameObject.Find ("Score_Text_S").GetComponent<TextMesh> ().text = levelCreate.Scores (levelCreate.Score);
						Destroy (GameObject.Find ("Terrain" + there));
						GameObject.Find ("Terrain" + (there + myId.Coordinates [way])).GetComponent<Actions> ().MyDestroy ();
					} else if (GameObject.Find ("Terrain" + (there + myId.Coordinates [way])) && GameObject.Find ("Terrain" + (there + myId.Coordinates [way])).GetComponent<MyID> ().Mark [0] == 1) {
                        if (game_DB.SoundOn == 1)
                            AudioSource.PlayClipAtPoint(EatGround_A, transform.position);
                        if (game_DB.FlagmentsForEat == null)
                            game_DB.FlagmentsForEat = (GameObject)Resources.Load("FlagmentsForEat");
                        GameObject FFE = Instantiate(game_DB.FlagmentsForEat, new Vector3(GameObject.Find ("Terrain" + (there + myId.Coordinates [way])).transform.position.x, GameObject.Find ("Terrain" + (there + myId.Coordinates [way])).transform.position.y, -150), transform.rotation) as GameObject;
						if (levelCreate.Grava_on) {
							FFE.GetComponent<ParticleSystem> ().gravityModifier = -1f;
						}
						FFE.name = "FlagmentsForEat";
						if (game_DB.NowLevel >= 9 && game_DB.NowLevel <= 16) {
							FFE.GetComponent<ParticleSystem> ().startColor = new Color (1f, 1f, 1f, 0.5f);
						} else if (game_DB.NowLevel >= 17 && game_DB.NowLevel <= 24) {
							FFE.GetComponent<ParticleSystem> ().startColor = new Color (1f, 1f, 0.12f, 0.5f);
						} else if (game_DB.NowLevel >= 25 && game_DB.NowLevel <= 32) {
							FFE.GetComponent<ParticleSystem> ().startColor = new Color (0, 1f, 0.50f, 1f);
						}
						FFE.transform.parent = GameObject.Find ("Level").transform;
						GameObject.Find ("Terrain" + (there + myId.Coordinates [way])).GetComponent<Actions> ().MyDestroy ();
					}
					GameObject.Find ("Terrain" + there).GetComponent<MyID> ().GivID ();
					GameObject.Find ("Terrain" + there).GetComponent<Run> ().Go = true;
					GameObject.Find ("Terrain" + there).GetComponent<Run> ().SpeedX = Speed;
					GameObject.Find ("Terrain" + there).GetComponent<Run> ().SpeedY = 0;
					GameObject.Find ("Terrain" + there).GetComponent<Run> ().XTrueOrYFalse = true;
					GameObject.Find ("Terrain" + there).GetComponent<MyID> ().Place [0] = GameObject.Find ("Terrain" + there).GetComponent<MyID> ().Place [0] + myId.Coordinates [way];
					GameObject.Find ("Terrain" + there).name = "Terrain" + (there + myId.Coordinates [way]);
				}
			}
		}
	} 

	/// <summary>
	/// True when the cell in direction way has Mark 1, 4, 6, 7, 10, 11, 12, 13 or 14. The cell has
	/// to exist, because GetComponent is called on the result of Find without a check; Eat checks
	/// this before calling.
	/// </summary>
	private bool EatThis (int way) {
		int there = myId.Place [0] + myId.Coordinates [way];
		if (GameObject.Find ("Terrain" + there).GetComponent<MyID> ().Mark [0] == 1 || GameObject.Find ("Terrain" + there).GetComponent<MyID> ().Mark [0] == 4 || GameObject.Find ("Terrain" + there).GetComponent<MyID> ().Mark [0] == 6 || GameObject.Find ("Terrain" + there).GetComponent<MyID> ().Mark [0] == 7 || GameObject.Find ("Terrain" + there).GetComponent<MyID> ().Mark [0] == 10 || GameObject.Find ("Terrain" + there).GetComponent<MyID> ().Mark [0] == 11 || GameObject.Find ("Terrain" + there).GetComponent<MyID> ().Mark [0] == 12 || GameObject.Find ("Terrain" + there).GetComponent<MyID> ().Mark [0] == 13 || GameObject.Find ("Terrain" + there).GetComponent<MyID> ().Mark [0] == 14) {			
			return true;
		} else {
			return false;
		}
	}

	/// <summary>
	/// Decides whether the cell in direction way holds a Mark 9 object that can move one more step.
	/// </summary>
	private bool Water (int way) {

		int there = myId.Place [0] + myId.Coordinates [way];

		// An occupied cell beyond that is neither Mark 1 nor Mark 10 blocks the move. An empty
		// cell beyond passes this check.
		if (GameObject.Find ("Terrain" + (there + myId.Coordinates [way])) && GameObject.Find ("Terrain" + (there + myId.Coordinates [way])).GetComponent<MyID> ().Mark [0] != 1 && GameObject.Find ("Terrain" + (there + myId.Coordinates [way])).GetComponent<MyID> ().Mark [0] != 10) {
			return false;
		}
		
		// The Mark 9 object must also have Run.Test at 100 or more. Fall and ReversFall use the
		// same threshold before starting movement.
		if (GameObject.Find ("Terrain" + there).GetComponent<MyID> ().Mark [0] == 9) {
			if (GameObject.Find ("Terrain" + there).GetComponent<Run> ().Test >= 100f) {
				return true;
			} else {
				return false;
			}
		} else {
			return false;
		}


	}

	/// <summary>
	/// Decides whether the Mark 5 object in direction way can be pushed. The rule depends on that
	/// object's own GravaOne.
	/// </summary>
	private bool PushThis (int way) {
		int there = myId.Place [0] + myId.Coordinates [way];
		// GivID runs on this object, not on the pushed one, before the checks.
		myId.GivID ();
		// Under normal gravity, the object needs Presence[5] set and Run.Test at 100 or more.
		if (!GameObject.Find ("Terrain" + there).GetComponent<Actions> ().GravaOne && GameObject.Find ("Terrain" + there).GetComponent<MyID> ().Mark [0] == 5 && GameObject.Find ("Terrain" + there).GetComponent<MyID> ().Presence [5]) {
			if (GameObject.Find ("Terrain" + there).GetComponent<Run> ().Test >= 100f) {
				return true;
			} else {
				return false;
			}
		} else if (GameObject.Find ("Terrain" + there).GetComponent<Actions> ().GravaOne && GameObject.Find ("Terrain" + there).GetComponent<MyID> ().Mark [0] == 5 && GameObject.Find ("Terrain" + there).GetComponent<MyID> ().Presence [1]) {
			GameObject.Find ("Terrain" + there).GetComponent<MyID> ().Stop = true;
			return true;
		} else {
			return false;
		}
	}

	/// <summary>
	/// True for a Mark 5 object in direction way with no Presence[5]. The cell must exist, since
	/// the lookup result is used without a check.
	/// </summary>
	private bool DownThis (int way) {
		int there = myId.Place [0] + myId.Coordinates [way];
		if (GameObject.Find ("Terrain" + there).GetComponent<MyID> ().Mark [0] == 5 && !GameObject.Find ("Terrain" + there).GetComponent<MyID> ().Presence [5]) {
			return true;
		} else {
			return false;
		}
	}

	/// <summary>
	/// Starts a one-cell drop in direction 5 when the object is free to fall and idle.
	/// </summary>
	public void Fall () {
		if (!myId.Stop && !myId.Presence [5]) {
			myId.GivID ();
			// Radar(0) runs before the move, so neighbours are woken while this object's name and
			// Place still point at its current cell.
			Radar (0);
			int there = myId.Place [0] + myId.Coordinates [5];
			// The drop needs an empty cell in direction 5 and this object's own Run.Test at 100 or
			// more. It finds itself through its current name.
			if (!GameObject.Find ("Terrain" + there) && GameObject.Find ("Terrain" + myId.Place [0]).GetComponent<Run> ().Test >= 100f) {
				// Run gets a negative SpeedY along y. The grid position then moves at once, ahead
				// of the visible motion.
				run.Go = true;
				run.SpeedX = 0;
				run.SpeedY = -Speed;
				run.XTrueOrYFalse = false;
				// The name is changed before Place. Both have to end up at the same cell.
				name = "Terrain" + there;
				myId.Place [0] += myId.Coordinates [5];
			}
		}
	}

	/// <summary>
	/// Mirror of Fall for reversed gravity: it moves in direction 1 with a positive SpeedY and is
	/// blocked by Presence[1] instead of Presence[5].
	/// </summary>
	private void ReversFall () {
		if (!myId.Stop && !myId.Presence [1]) {
			myId.GivID ();
			Radar (0);
			int there = myId.Place [0] + myId.Coordinates [1];
			// Unlike Fall, it does not look up the cell in direction 1; only Presence[1] and
			// Run.Test decide whether it moves.
			if (GameObject.Find ("Terrain" + myId.Place [0]).GetComponent<Run> ().Test >= 100f) {
				// The Animator, if present, is disabled before the rise starts.
				if (gameObject.GetComponent<Animator> ()) {
					gameObject.GetComponent<Animator> ().enabled = false;
				}
				run.Go = true;
				run.SpeedX = 0;
				run.SpeedY = Speed;
				run.XTrueOrYFalse = false;
				// Renamed and re-indexed to the cell in direction 1, in the same order as in Fall.
				name = "Terrain" + there;
				myId.Place [0] += myId.Coordinates [1];
			}
		}
	}
}
