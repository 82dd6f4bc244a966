/*
 * Holds a public Go flag and a MyTime value; its Start and Update are empty.
 */
using UnityEngine;

public class DeathOfDrago : MonoBehaviour
{
	
	public bool Go;
	public float MyTime;
	void Start()
	{
	}
	
	void Update()
	{
	}
}
