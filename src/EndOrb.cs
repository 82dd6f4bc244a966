/*
 * Fades a sprite to opaque once Go is set, then starts a second countdown; ClearPlita separately
 * blanks a fixed set of scene labels.
 */
using UnityEngine;

public class EndOrb : MonoBehaviour
{
	public SpriteRenderer _sprite;
	public Sprite NewOrb, DemageOrb, Energy;
	public float MyTime = 100.0f;
	public float gameTime = 100.0f;
	
	public bool  Go;
	public float See;
	public int NextLevel;
	public bool StartLastOrb;

	/// <summary>
	/// Each label is looked up by name; GameObject.Find returns null for a missing object, so one
	/// absent name throws and leaves the later labels uncleared.
	/// </summary>
	public void ClearPlita()
	{
		GameObject.Find("Press any key").GetComponent<TextMesh>().text = string.Empty;
		GameObject.Find("Press any key_S").GetComponent<TextMesh>().text = string.Empty;
		GameObject.Find("NameS").GetComponent<TextMesh>().text = string.Empty;
		GameObject.Find("NameSS").GetComponent<TextMesh>().text = string.Empty;
		GameObject.Find("NameLi").GetComponent<TextMesh>().text = string.Empty;
		GameObject.Find("NameLiS").GetComponent<TextMesh>().text = string.Empty;
		GameObject.Find("NameL").GetComponent<TextMesh>().text = string.Empty;
		GameObject.Find("NameLS").GetComponent<TextMesh>().text = string.Empty;
		GameObject.Find("NameLevel").GetComponent<TextMesh>().text = string.Empty;
		GameObject.Find("NameLevel_S").GetComponent<TextMesh>().text = string.Empty;
		GameObject.Find("NameLife").GetComponent<TextMesh>().text = string.Empty;
		GameObject.Find("NameLife_S").GetComponent<TextMesh>().text = string.Empty;
		GameObject.Find("NameScore").GetComponent<TextMesh>().text = string.Empty;
		GameObject.Find("NameScore_S").GetComponent<TextMesh>().text = string.Empty;
	}

	
	void Start()
	{
		
	}
	
	void Update()
	{
		if (Go)
		{
			if (GameObject.Find("Orb").GetComponent<SpriteRenderer>().sprite==null)
			{
				GameObject.Find("Orb").GetComponent<SpriteRenderer>().sprite  = DemageOrb;
			}

			Color tmpColor = _sprite.color;
			
			MyTime-=Time.deltaTime;
			// Alpha grows per frame, not per second: from See 0 the fade takes 67 frames (67 ×
			// 0.015 = 1.005) and is then clamped to 1.
			See += 0.015f;
			tmpColor.a = See;
			_sprite.color = tmpColor;
			
			if (See>=1.0f)
			{
				tmpColor.a = 1.0f;
				_sprite.color = tmpColor;
				// Ending Go stops the fade; StartLastOrb then counts gameTime down every frame
				// with no stop.
				Go = false;
				StartLastOrb = true;
			}
		}
		
		if (StartLastOrb)
		{
			gameTime-=Time.deltaTime;

		}
	}
}
