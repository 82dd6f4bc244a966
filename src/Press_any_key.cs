/*
 * Makes a renderer's material blink by changing its alpha by 0.05 each frame. The alpha falls
 * until it reaches 0.1, then rises until 0.9, and so on.
 */
using UnityEngine;





public class Press_any_key : MonoBehaviour {



 
    public Renderer reenderer;



    public float MyTime = 10;



    public bool Up = false;



    /// <summary>
    /// Starts fully opaque at 1, then moves back and forth between the two turning points.
    /// </summary>
    public float See = 1; // Прозрачность





    void Start () {





        Color Transp = reenderer.material.color;



        Transp.a = See;



        reenderer.material.color = Transp;





    }









    void Update () {



        if (!Up){



            MyTime -= Time.deltaTime;



            Color Transp = reenderer.material.color;



            // The step is per frame, not per second, so the fade speed follows the frame rate.
            See -= 0.05f;



            Transp.a = See;



            reenderer.material.color = Transp;



            if (See <= 0.1)



                Up = true;  





        } else {



            MyTime += Time.deltaTime;



            Color Transp = reenderer.material.color;



            See += 0.05f;



            Transp.a = See;



            reenderer.material.color = Transp;



            if (See >= 0.9)



                Up = false;



        }





	}





}
