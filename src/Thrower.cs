using UnityEngine;

/// <summary>
/// While enabled, throws one crystal a frame from its own position; each crystal
/// (DiamondForThrower) jitters and removes itself.
/// </summary>
public class Thrower : MonoBehaviour {

    public GameObject Diamond;

	void Update () {
        Instantiate(Diamond, transform.position, transform.rotation);
	}
}
