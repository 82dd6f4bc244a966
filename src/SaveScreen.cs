/*
 * Saves a numbered screenshot each time the SysReq key is released, starting with Screenshot1.png
 * and counting up.
 */
using UnityEngine;





public class SaveScreen : MonoBehaviour {




    int NumScreen;



    void OnGUI() {




        if (Event.current.type == EventType.KeyUp && Event.current.keyCode == KeyCode.SysReq) {




            ScreenMe();





            NumScreen++;



        }





    }






    void ScreenMe() {


        Application.CaptureScreenshot("Screenshot" +  NumScreen + ".png");






    }







	void Start () {

        NumScreen = 1;

	
	}
}
