/*
 * Jitters its object randomly each frame for about one second, then destroys it.
 */
using UnityEngine;

public class DiamondForThrower : MonoBehaviour 
{
    private float stepX;
    private float stepY;
    private float MyTime = 1;

	// Use this for initialization
	void Start () 
	{	
        stepX = Random.Range(-11, 11)/3;
        stepY = Random.Range(-11, 11)/3;
	}

	// Update is called once per frame
	void Update () 
	{
        // Integer Random.Range excludes the upper bound, so each step is a whole unit from -2 to
        // 2. The step is applied per frame and is not scaled by time.
        stepX = Random.Range(-2, 3);
        stepY = Random.Range(-2, 3);

        MyTime -= Time.deltaTime;
        transform.Translate(stepX, stepY, 0);
        if (MyTime <= 0)
            Destroy(gameObject);
	}
}
