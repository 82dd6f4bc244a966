/*
 * Waits for Go to be set and any key to be pressed, then moves from the game-over screen back to
 * the main menu in a single frame. It restores 5 lives and a zero high score in Game_DB and writes
 * both to PlayerPrefs. It copies the Level and Life strings into their labels and hides the
 * game-over text. It switches the camera music to the intro clip, destroys the "Level" object,
 * hides the game-over HUD and shows the menu items. The Continue entry is enabled only when more
 * than one level is open.
 */
using UnityEngine;

public class GameOver : MonoBehaviour {

    public string Level;
    public string Life;
    public bool Go;

    void Start () {

    }

    void Update () {
        // Go is cleared further down, so the reset runs once for each time Go is set.
        if (Go && Input.anyKey)
        {
            GameObject.Find("Game_DB").GetComponent<Game_DB>().Life = 5;
            GameObject.Find("Game_DB").GetComponent<Game_DB>().HiScore = 0;
            // Saved under "LifeD" and "HiScoreD", so the reset lives survive a restart.
            PlayerPrefs.SetInt("LifeD", GameObject.Find("Game_DB").GetComponent<Game_DB>().Life);
            PlayerPrefs.SetInt("HiScoreD", GameObject.Find("Game_DB").GetComponent<Game_DB>().HiScore);
            GameObject.Find("Game_DB").GetComponent<Game_DB>().LastVideo = false;

            GameObject.Find("NameL").GetComponent<TextMesh>().text = Level;
            GameObject.Find("NameLS").GetComponent<TextMesh>().text = Level;
            GameObject.Find("NameLi").GetComponent<TextMesh>().text = Life;
            GameObject.Find("NameLiS").GetComponent<TextMesh>().text = Life;

            // Language 1 hides the Rus text pair and 0 hides the Eng pair; any other value hides
            // neither.
            if (GameObject.Find("Game_DB").GetComponent<Game_DB>().Language == 1)
            {
                GameObject.Find("GameOverBadRusText").GetComponent<MeshRenderer>().enabled = false;
                GameObject.Find("GameOverBadRusText_S").GetComponent<MeshRenderer>().enabled = false;
            }
            if (GameObject.Find("Game_DB").GetComponent<Game_DB>().Language == 0)
            {
                GameObject.Find("GameOverBadEngText").GetComponent<MeshRenderer>().enabled = false;
                GameObject.Find("GameOverBadEngText_S").GetComponent<MeshRenderer>().enabled = false;
            }

            GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled = false;
            // The clip is loaded from the Resources path "intro" on first use and cached in
            // Game_DB for later game overs.
            if (GameObject.Find("Game_DB").GetComponent<Game_DB>().intro == null)
            {
                GameObject.Find("Game_DB").GetComponent<Game_DB>().intro = (AudioClip)Resources.Load("intro");
            }
            GameObject.Find("Main Camera").GetComponent<AudioSource>().clip = GameObject.Find("Game_DB").GetComponent<Game_DB>().intro;
            GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled = true;
            // Mute is cleared only when MusicOn is 1; in any other case the source keeps its
            // current mute state.
            if (GameObject.Find("Game_DB").GetComponent<Game_DB>().MusicOn == 1)
                GameObject.Find("Main Camera").GetComponent<AudioSource>().mute = false;

            if (GameObject.Find("Level")) Destroy(GameObject.Find("Level"));


            Go = false;
            Debug.Log("TrueGameOver");
            // Clears ScreenLoss in Game_DB along with the local Go, so the loss screen counts as
            // closed.
            GameObject.Find("Game_DB").GetComponent<Game_DB>().ScreenLoss = false;

            // Hides each game-over label, both the plain copy and its _S copy.
            GameObject.Find("Press any key_S").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("NameLevel_S").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("NameLife_S").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("NameScore_S").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("NameS").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("NameLiS").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("NameLS").GetComponent<MeshRenderer>().enabled = false; ;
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
            // Puts the "plita" object at a fixed menu position.
            GameObject.Find("plita").transform.position = new Vector3(14f, -10.8f, -178f);
            // LevelsOpen of 1 or less flags Continue's collider and text off and shows
            // Continue_off in its place.
            if (GameObject.Find("Game_DB").GetComponent<Game_DB>().LevelsOpen > 1)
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

            // Sets MainPlita in Game_DB so the main menu counts as open.
            GameObject.Find("Game_DB").GetComponent<Game_DB>().MainPlita = true;
        }

    }
}
