/*
 * Sets the main orthographic camera's half-height every frame so the visible world width stays
 * 19.2 units.
 */
using UnityEngine;

public class GameSize : MonoBehaviour
{
	private float ortSize;

	private void Start()
	{
		float aspect = (float)Screen.height / Screen.width;
		Camera.main.orthographicSize = 1920f * aspect / 200f;
	}

	private void Update()
	{
		float aspect = (float)Screen.height / Screen.width;
		Camera.main.orthographicSize = 1920f * aspect / 200f;
	}
}
