using UnityEngine;

public class MyGameSize : MonoBehaviour
{
	private float MyWidth;

	private float MyHeight;

	private float distanceX;

	private float distanceY;

	private void Start()
	{
		MyWidth = Screen.width;
		MyHeight = Screen.height;
		// distanceX is 0 at 1920 pixels wide and turns negative on wider screens.
		distanceX = (1920f - MyWidth) / MyWidth;
		distanceY = 1080f / MyHeight;
		// Adds to the scale once at start; at 1920x1080, y gains 0.009.
		transform.localScale = new Vector3(transform.localScale.x + 0.04f * distanceX, transform.localScale.y + 0.009f * distanceY, transform.localScale.z);
	}
}
