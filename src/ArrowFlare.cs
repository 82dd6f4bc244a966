/*
 * Logs the mouse pointer's horizontal screen position every frame.
 */
using UnityEngine;

public class ArrowFlare : MonoBehaviour 
    {
    void Start () 
        {
        }

    void Update ( )
        {
        Debug.Log ( Input.mousePosition.x );
        }
    }
