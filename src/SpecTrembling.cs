/*
 * Spawns an avalanche particle effect at this object's position when another component sets Trem,
 * handling one request per frame. The copy is placed at z -150, renamed FlagmentsForEat, flipped
 * upward when LevelCreate has Grava_on, and tinted by level range.
 */
using UnityEngine;

public class SpecTrembling : MonoBehaviour {



    public bool Trem;



    public GameObject StoneAvalanche;


    Game_DB game_DB;







    void Awake () {


        game_DB = GameObject.Find("Game_DB").GetComponent<Game_DB>();

        



    }



	void Start () {




	}
	





	void Update () {


        



        if (Trem) {





            // Cleared first, so one request spawns exactly one avalanche.
            Trem = false;



            GameObject _inst = Instantiate(StoneAvalanche, new Vector3 (transform.position.x,
                                                                     transform.position.y,
                                                                     -150),
                                                        transform.rotation) as GameObject;



            if (GameObject.Find("LevelCreate")) {



                // A gravity modifier of -1 makes the particles move upward instead of falling.
                if (GameObject.Find("LevelCreate").GetComponent<LevelCreate>().Grava_on)



                    _inst.GetComponent<ParticleSystem>().gravityModifier = -1;
            }




            _inst.name = "FlagmentsForEat";

            // Levels 9–16 are white, 17–24 yellow at half alpha, and 25–32 green. Other levels
            // keep the prefab's colour.
            if (game_DB.NowLevel >= 9 && game_DB.NowLevel <= 16) {


                _inst.GetComponent<ParticleSystem>().startColor = new Color(1, 1, 1, 1);


            } 
            else if (game_DB.NowLevel >= 17 && game_DB.NowLevel <= 24)
            {


                _inst.GetComponent<ParticleSystem>().startColor = new Color(1, 1, 0.12f, 0.5f);


            }
            else if (game_DB.NowLevel >= 25 && game_DB.NowLevel <= 32)
            {


                _inst.GetComponent<ParticleSystem>().startColor = new Color(0, 1, 0.5f, 1);


            }



        }






	}
}
