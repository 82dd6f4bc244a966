using UnityEngine;

/// <summary>
/// Fades in a piece of the orb. ClearPlita keeps the panel captions and blanks them while the piece
/// appears; when the fade ends they come back and the between-level key works again.
/// </summary>
public class PartOrb : MonoBehaviour {

    private Game_DB game_DB;
    public SpriteRenderer _sprite;
    public float MyTime = 100.0f;
    public bool Go;
    private string Level;
    private string Live;
    private string Score;
    private string PAK;

    void Awake () {
        game_DB = GameObject.Find("Game_DB").GetComponent<Game_DB>();
    }

	void Start () {

        // Alpha starts at zero so the sprite is invisible until Go starts the fade.
        Color color = _sprite.color;
        color.a = 0;
        _sprite.color = color;
	}

    /// <summary>
    /// Keeps the four captions, then blanks the same texts as EndOrb.ClearPlita.
    /// </summary>
    public void ClearPlita()
    {
        enabled = true;
        Level = GameObject.Find("NameL").GetComponent<TextMesh>().text;
        Live = GameObject.Find("NameLi").GetComponent<TextMesh>().text;
        Score = GameObject.Find("NameS").GetComponent<TextMesh>().text;
        PAK = GameObject.Find("Press any key").GetComponent<TextMesh>().text;
        GameObject.Find("Orb").GetComponent<EndOrb>().ClearPlita();
    }

	void Update () {

        if (Go)
        {
            Color color = _sprite.color;
            MyTime -= Time.deltaTime;
            // The fade goes on from the sprite's own alpha, so a reset to alpha 0 plays it again.
            color.a += 0.015f;
            _sprite.color = color;
            if (color.a >= 1.0)
            {
                color.a = 1;
                _sprite.color = color;
                Go = false;
                if (PAK != null)
                {
                    GameObject.Find("NameL").GetComponent<TextMesh>().text = Level;
                    GameObject.Find("NameLS").GetComponent<TextMesh>().text = Level;
                    GameObject.Find("NameLi").GetComponent<TextMesh>().text = Live;
                    GameObject.Find("NameLiS").GetComponent<TextMesh>().text = Live;
                    GameObject.Find("NameS").GetComponent<TextMesh>().text = Score;
                    GameObject.Find("NameSS").GetComponent<TextMesh>().text = Score;
                    GameObject.Find("Press any key").GetComponent<TextMesh>().text = PAK;
                    GameObject.Find("Press any key_S").GetComponent<TextMesh>().text = PAK;
                }
                game_DB.PartOrbVisible = false;
            }
        }
	}
}
