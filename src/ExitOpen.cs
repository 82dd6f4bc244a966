/*
 * Starts the gate's opening animation by setting the Animator's Speed float to 2 on every frame
 * that LevelCreate reports OpenGate.
 */
using UnityEngine;

public class ExitOpen : MonoBehaviour
{
	private LevelCreate levelCreate;
	private Animator anim;
	public float Open;
	void Awake()
	{
		levelCreate=GameObject.Find("LevelCreate").GetComponent<LevelCreate>();
	}
	void Start()
	{
		anim=GetComponent<Animator>();
	}
	void Update()
	{
		if(levelCreate.OpenGate)
		{
			Open=2f;
			anim.SetFloat("Speed",Open);
		}
	}
}
