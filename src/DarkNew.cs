/*
 * Shows a sprite opaque at start, then, while Go is set, fades it out a step per frame and ends
 * fully transparent without destroying the object.
 */
using UnityEngine;

public class DarkNew : MonoBehaviour 
{
    private Game_DB game_DB;

    public SpriteRenderer _sprite;
    public bool Go;
    public int NextLevel;
    public bool _dark;

    public float MyTime = 100;
    public float See = 1;

	// Use this for initialization
	void Start () 
	{
        Color tmpColor = _sprite.color;
        tmpColor.a = 1;
        _sprite.color = tmpColor;
	}

	// Update is called once per frame
	void Update () 
	{
        if (Go)
		{
			Color tmpColor = _sprite.color;
		
			MyTime -= Time.deltaTime;
			// Starting from See 1, it takes 100 frames to reach 0, and the last step clamps alpha
			// to exactly 0.
			See -= 0.01f;
			tmpColor.a =  See;
            _sprite.color = tmpColor;
            if (See <= 0)
            {
                tmpColor.a = 0;
                _sprite.color = tmpColor;
                Go = false;
            }
		}
	}
}
