/*
 * Fades _sprite in from fully transparent. Start sets alpha to 0, and while Go is set each frame
 * adds 0.015 to See and uses it as alpha.
 */
using UnityEngine;

public class LastPartOrb : MonoBehaviour {

    private Game_DB game_DB;
    public SpriteRenderer _sprite;
    public float MyTime = 100.0f;
    public bool Go;
    public float See;
    public int NextLevel;
    private string Level;
    private string Live;
    private string Score;
    private string PAK;


	void Start () {

        Color color = _sprite.color;
        color.a = 0;
        _sprite.color = color;
	}
	
	void Update () {

        if (Go)
        {
            Color color = _sprite.color;
            MyTime -= Time.deltaTime;
            See += 0.015f;
            color.a = See;
            _sprite.color = color;
            // 0.015 per frame reaches 1 after about 67 frames, at any frame rate. Alpha is then
            // clamped to 1 and Go cleared.
            if (See >= 1.0)
            {
                color.a = 1;
                _sprite.color = color;
                Go = false;
            }
        }
	}
}
