/*
 * Fades a sprite in while Go is set, and destroys its game object once the sprite is fully opaque.
 */
using UnityEngine;

public class Dark : MonoBehaviour 
{
    private Game_DB game_DB;

    public SpriteRenderer _sprite;
    public bool Go;
    public float See;
    public int NextLevel;
    public bool _dark;

    public float MyTime = 100;

	// Use this for initialization
	void Start () 
	{	
	}

	// Update is called once per frame
	void Update () 
	{
        if (Go)
		{
			Color tmpColor = _sprite.color;

            MyTime -= Time.deltaTime;

			// The step is per frame, not per second, so starting from See 0 it takes 100 frames to
			// reach 1.
			See += 0.01f;
			tmpColor.a =  See;
            _sprite.color = tmpColor;
            if (See >= 1)
            {
                tmpColor.a = 1;
                _sprite.color = tmpColor;
                Go = false;
                Destroy(gameObject);
            }
		}
	}
}
