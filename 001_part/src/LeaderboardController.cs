/*
 * Runs a timed leaderboard sequence and then offers a NEXT button that loads the "loader" scene.
 * On start it sends the Receiver object a series of messages, about 0.4 seconds apart: connect
 * (only when no object named GooglePlayManager exists), show, submit and load.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LeaderboardController : MonoBehaviour
{
 public GUISkin skin;

 public GameObject Receiver;

 public int IsReady;

 public float Timer = 20;

  public IEnumerator Start () { 

// Start time for Update's fallback, which sets IsReady once 5 seconds have passed; the coroutine
// itself sets it after 3.6 seconds (0.4 + 0.4 + 0.4 + 2.4).
Timer = Time.time;
 if (!GameObject.Find("GooglePlayManager")) Receiver.SendMessage("ConncetButtonPress", SendMessageOptions.DontRequireReceiver);
 
 yield return new WaitForSeconds(0.4f);
 Receiver.SendMessage("ShowGlobal", SendMessageOptions.DontRequireReceiver);
 
 yield return new WaitForSeconds(0.4f);
 Receiver.SendMessage("ShowAllTime", SendMessageOptions.DontRequireReceiver);

 yield return new WaitForSeconds(0.4f);
 Receiver.SendMessage("SubmitScore", SendMessageOptions.DontRequireReceiver);
 Receiver.SendMessage("LoadScore", SendMessageOptions.DontRequireReceiver);

 yield return new WaitForSeconds(2.4f);
 IsReady = 1;
 }

 public void Update () {
 if(Timer + 5 < Time.time && IsReady == 0)IsReady = 1;
 
 }
public void OnGUI() { 
GUI.skin = skin;    
 // Button text scales with screen width; a 1080-pixel-wide screen gives size 54.
 skin.button.fontSize = Screen.width/ 20;
if (IsReady == 1 && GUI.Button(new Rect(4 * Screen.width/5 , 7 * Screen.height/8 ,  Screen.width/6, Screen.height/ 9), "NEXT"))       {
       
      Application.LoadLevel("loader");
      Handheld.StartActivityIndicator();

}
 }

  
}
