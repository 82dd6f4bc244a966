using UnityEngine;

public class GameSize : MonoBehaviour
{
	private float ortSize;

	private void Start()
	{
		// Half-height is (1920 * height/width) / 200, keeping 1920 pixels across; e.g. 1920x1080
		// gives 5.4 units.
		float num = 1f * (float)Screen.height / (float)Screen.width;
		float num2 = 1920f * num;
		num2 /= 200f;
		Camera.main.orthographicSize = num2;
	}

	private void Update()
	{
		float num = 1f * (float)Screen.height / (float)Screen.width;
		float num2 = 1920f * num;
		num2 /= 200f;
		Camera.main.orthographicSize = num2;
	}
}
