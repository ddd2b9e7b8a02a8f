/*
 * Picks PlaneTexture when the "avion" pref is 1 and AlternateTexture otherwise, and places it near
 * the top-right. On a 1000-pixel-wide screen it sits at x 800 and is 125 by 90.
 */
using UnityEngine;
 
public class NewBehaviourScript62 : MonoBehaviour 
{
public Texture PlaneTexture;
public Texture AlternateTexture;
public Texture teks;
public void  Awake (){
 if (PlayerPrefs.GetInt("avion")==1) teks=PlaneTexture; else teks=AlternateTexture;
GetComponent<GUITexture>().pixelInset = new Rect (Screen.width-Screen.width/5,Screen.height/72,Screen.width/8,Screen.width/11); 
GetComponent<GUITexture>().texture= teks;
}
public void  Update (){
}
}
