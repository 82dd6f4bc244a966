/*
 * Lets a grid object slide sideways off a support when the cells beside it are empty. Cells are
 * found by object name, Terrain plus Place[0] plus an offset from MyID.Coordinates. About 0.2
 * seconds after being enabled the checks start; the component disables itself when the
 * Coordinates[5] cell is empty, when both sides are blocked, or after starting a move. A move sets
 * Run's speed and Go, marks the object stopped and renames it to its target cell at once.
 */
using UnityEngine;

public class FallDiagonals : MonoBehaviour
{
	private MyID myId;
	private Run run;
	public bool Go;
	/// <summary>
	/// Counts down from 100; the checks begin once it drops below 99.8, 0.2 seconds after each
	/// reset, and every exit sets it back to 100.
	/// </summary>
	public float MyTime=100f;
	private Actions actions;
	/// <summary>
	/// Position recorded when a slide starts through one of the two fallback branches.
	/// </summary>
	public Vector3 myPlace;
	void Awake()
	{
		actions=gameObject.GetComponent<Actions>();
		myId=gameObject.GetComponent<MyID>();
		run=gameObject.GetComponent<Run>();
	}
	void Start()
	{
	}
	void Update()
	{
		MyTime-=Time.deltaTime;
		if(MyTime<99.8f)
		{
			Go=true;
		}
		if(Go)
		{
			// No object in the Coordinates[5] cell: stop without moving.
			if(!GameObject.Find("Terrain"+(myId.Place[0]+myId.Coordinates[5])))
			{
				actions.Radar(0);
				myId.Antiradar=false;
				Go=false;
				MyTime=100f;
				gameObject.GetComponent<FallDiagonals>().enabled=false;
			}
			// Cells at offsets 6, 7, 3 and 4 all occupied: no slide is possible on either side.
			if(GameObject.Find("Terrain"+(myId.Place[0]+myId.Coordinates[6]))&&!myId.Antiradar&&GameObject.Find("Terrain"+(myId.Place[0]+myId.Coordinates[7]))&&!myId.Stop&&GameObject.Find("Terrain"+(myId.Place[0]+myId.Coordinates[3]))&&!myId.Antiradar&&GameObject.Find("Terrain"+(myId.Place[0]+myId.Coordinates[4]))&&!myId.Stop)
			{
				Go=false;
				MyTime=100f;
				gameObject.GetComponent<FallDiagonals>().enabled=false;
			}
			// Checked slide toward the Coordinates[7] side: needs an object at offset 7 plus twice
			// offset 5 that is not Stop.
			if(!GameObject.Find("Terrain"+(myId.Place[0]+myId.Coordinates[6]))&&!myId.Antiradar&&!GameObject.Find("Terrain"+(myId.Place[0]+myId.Coordinates[7]))&&!myId.Stop&&GameObject.Find("Terrain"+(myId.Place[0]+myId.Coordinates[5]))&&GameObject.Find("Terrain"+(myId.Place[0]+myId.Coordinates[7]+myId.Coordinates[5]+myId.Coordinates[5]))&&!GameObject.Find("Terrain"+(myId.Place[0]+myId.Coordinates[7]+myId.Coordinates[5]+myId.Coordinates[5])).GetComponent<MyID>().Stop)
			{
				// Proceeds only while this object is less than 0.15 above myId.myPlace and the
				// supporting object is not Antiradar and has its Falls component disabled.
				if(myId.myPlace.y>transform.position.y-0.15&&!GameObject.Find("Terrain"+(myId.Place[0]+myId.Coordinates[5])).GetComponent<MyID>().Antiradar&&!GameObject.Find("Terrain"+(myId.Place[0]+myId.Coordinates[5])).GetComponent<Falls>().enabled)
				{
					// The exact comparison with the rounded value passes only when the supporting
					// object sits at a whole-number height, e.g. y = 2 but not 2.04.
					if
					(
						GameObject.Find("Terrain"+(myId.Place[0]+myId.Coordinates[5])).transform.position.y==Mathf.Round(GameObject.Find("Terrain"+(myId.Place[0]+myId.Coordinates[5])).transform.position.y)
					)
					{
						myId.GivID();
						// Negative X speed carries the object toward the Coordinates[7] cell.
						run.SpeedX=actions.Speed*-1;
						run.SpeedY=0f;
						run.XTrueOrYFalse=true;
						myId.Stop=true;
						run.Go=true;
						actions.Radar(3);
						// Place[0] and the name change together at the start of the move, so name
						// lookups treat the target cell as taken while the object is still
						// travelling.
						myId.Place[0]+=myId.Coordinates[7];
						name="Terrain"+myId.Place[0];
						Go=false;
						MyTime=100f;
						gameObject.GetComponent<FallDiagonals>().enabled=false;
					}
				}
			}
			else if(!GameObject.Find("Terrain"+(myId.Place[0]+myId.Coordinates[3]))&&!myId.Antiradar&&!GameObject.Find("Terrain"+(myId.Place[0]+myId.Coordinates[4]))&&!myId.Stop&&GameObject.Find("Terrain"+(myId.Place[0]+myId.Coordinates[5]))&&GameObject.Find("Terrain"+(myId.Place[0]+myId.Coordinates[3]+myId.Coordinates[5]+myId.Coordinates[5]))&&!GameObject.Find("Terrain"+(myId.Place[0]+myId.Coordinates[3]+myId.Coordinates[5]+myId.Coordinates[5])).GetComponent<MyID>().Stop)
			{
				// Mirror of the checks above for the Coordinates[3] side, which moves with
				// positive X speed.
				if(myId.myPlace.y>transform.position.y-0.15&&!GameObject.Find("Terrain"+(myId.Place[0]+myId.Coordinates[5])).GetComponent<MyID>().Antiradar&&!GameObject.Find("Terrain"+(myId.Place[0]+myId.Coordinates[5])).GetComponent<Falls>().enabled)
				{
					if
					(
						GameObject.Find("Terrain"+(myId.Place[0]+myId.Coordinates[5])).transform.position.y==Mathf.Round(GameObject.Find("Terrain"+(myId.Place[0]+myId.Coordinates[5])).transform.position.y)
					)
					{
						myId.GivID();
						run.SpeedX=actions.Speed;
						run.SpeedY=0f;
						run.XTrueOrYFalse=true;
						myId.Stop=true;
						run.Go=true;
						actions.Radar(7);
						myId.Place[0]+=myId.Coordinates[3];
						name="Terrain"+myId.Place[0];
						Go=false;
						MyTime=100f;
						gameObject.GetComponent<FallDiagonals>().enabled=false;
					}
				}
			}
			else if(transform.position.y==Mathf.Round(transform.position.y)&&!GameObject.Find("Terrain"+(myId.Place[0]+myId.Coordinates[6]))&&!myId.Antiradar&&!GameObject.Find("Terrain"+(myId.Place[0]+myId.Coordinates[7]))&&!myId.Stop&&GameObject.Find("Terrain"+(myId.Place[0]+myId.Coordinates[5])))
			{
					// Reached when neither checked slide applies: slides toward the Coordinates[7]
					// side without the offset 7 plus twice offset 5 check, but only if this object
					// itself sits at a whole-number height.
					myPlace=transform.position;
					myId.GivID();
					run.SpeedX=actions.Speed*-1;
					run.SpeedY=0f;
					run.XTrueOrYFalse=true;
					myId.Stop=true;
					run.Go=true;
					actions.Radar(3);
					myId.Place[0]+=myId.Coordinates[7];
					name="Terrain"+myId.Place[0];
					Go=false;
					MyTime=100f;
					gameObject.GetComponent<FallDiagonals>().enabled=false;
			}
			else if(transform.position.y==Mathf.Round(transform.position.y)&&!GameObject.Find("Terrain"+(myId.Place[0]+myId.Coordinates[3]))&&!myId.Antiradar&&!GameObject.Find("Terrain"+(myId.Place[0]+myId.Coordinates[4]))&&!myId.Stop&&GameObject.Find("Terrain"+(myId.Place[0]+myId.Coordinates[5])))
			{
					// Same fallback toward the Coordinates[3] side with positive X speed.
					myPlace=transform.position;
					myId.GivID();
					run.SpeedX=actions.Speed;
					run.SpeedY=0f;
					run.XTrueOrYFalse=true;
					myId.Stop=true;
					run.Go=true;
					actions.Radar(7);
					myId.Place[0]+=myId.Coordinates[3];
					name="Terrain"+myId.Place[0];
					Go=false;
					MyTime=100f;
					gameObject.GetComponent<FallDiagonals>().enabled=false;
			}
		}
	}
}
