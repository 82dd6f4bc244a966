/*
 * Once the object's x scale grows past 2, fades ten sprite renderers together by lowering one
 * shared alpha each frame.
 */
using UnityEngine;

public class Invizible : MonoBehaviour
{
    public SpriteRenderer _sprite;
    public SpriteRenderer _sprite1;
    public SpriteRenderer _sprite2;
    public SpriteRenderer _sprite3;
    public SpriteRenderer _sprite4;
    public SpriteRenderer _sprite5;
    public SpriteRenderer _sprite6;
    public SpriteRenderer _sprite7;
    public SpriteRenderer _sprite8;
    public SpriteRenderer _sprite9;

    public float MyTime = 100;
    public float See = 1;

	// Use this for initialization
	void Start () 
	{	
	}

	// Update is called once per frame
	void Update () 
	{
        if (gameObject.transform.localScale.x > 2)
        {
            // All ten renderers take _sprite's color with the new alpha, so they all end up with
            // _sprite's tint.
            Color tmpColor = _sprite.color;
        
            MyTime -= Time.deltaTime;
            // Starting from 1, alpha reaches 0 after 20 frames, and See keeps falling for as long
            // as the scale stays above 2.
            See -= 0.05f;
            tmpColor.a = See;

            _sprite.color = tmpColor;
            _sprite1.color = tmpColor;
            _sprite2.color = tmpColor;
            _sprite3.color = tmpColor;
            _sprite4.color = tmpColor;
            _sprite5.color = tmpColor;
            _sprite6.color = tmpColor;
            _sprite7.color = tmpColor;
            _sprite8.color = tmpColor;
            _sprite9.color = tmpColor;
        }
	}
}
