/*
 * Draws two buttons sized to the screen: Back loads the "pocetak" level, and video activates the
 * assigned video object.
 */
using UnityEngine;

public class advrac : MonoBehaviour
{
public GUISkin skin;
public GameObject video;
void Start () {

}

void Update () {

}

void OnGUI(){
GUI.skin = skin;
// Font sizes follow screen height, so a 1080-pixel screen gives 67-point buttons and 60-point
// labels.
skin.button.fontSize = Screen.height/16;
skin.label.fontSize = Screen.height/18;
if (GUI.Button(new Rect(4*Screen.width/5, 7*Screen.height/8, Screen.width/6, Screen.height/9), "Back"))
{
Application.LoadLevel("pocetak");
}

if (GUI.Button(new Rect(3*Screen.width/5, 7*Screen.height/8, Screen.width/6, Screen.height/9), "video"))
{
video.active = true;
}

}
}
