/*
 * Builds a live score table from the objects tagged "rezultat", using each object's y position as
 * its score. Start credits the player's own object, found by the name stored in the "ime" pref, to
 * the money and rank prefs. Update re-sorts the array every frame by height. OnGUI then draws a
 * window in which MakeWindow lists the top six names with their heights.
 */
using UnityEngine;
 
public class NewBehaviourScript58 : MonoBehaviour 
{
public GUISkin gSkin; 
/// <summary>
/// Holds a boxed Rect, which OnGUI casts back before each call and then replaces with the position
/// GUILayout.Window returns.
/// </summary>
private System.Object windowRect;
public int[] prob;
public int InitialValue=33;
public int rang=1;public int ShowRanking;
public Texture Background;
public void  Awake (){
// At 1920x1080 this gives x 320, y 216, a width of 768 and a height of 675.
windowRect = new Rect(Screen.width/6,Screen.height/5,Screen.width/2.5f,Screen.height/1.6f);
}
public GameObject[] proba;
public void  Start (){
if (PlayerPrefs.GetInt("novac") == 0) PlayerPrefs.SetInt("novac",0);
if (PlayerPrefs.GetInt("novac1") == 0) PlayerPrefs.SetInt("novac1",0);
if (PlayerPrefs.GetInt("rang") == 0) PlayerPrefs.SetInt("rang",0);
    var previousRang=PlayerPrefs.GetInt("rang");
	proba = GameObject.FindGameObjectsWithTag("rezultat");
	for (int d = 0; d < proba.Length; d++)
		if (proba[d].name == PlayerPrefs.GetString("ime"))
  {
  // Adds the object's height plus 200, truncated to int, so a y of -50 adds 150; both money prefs
  // receive the same amount.
  PlayerPrefs.SetInt("novac",(int)(PlayerPrefs.GetInt("novac")+proba[d].transform.position.y+200));
   PlayerPrefs.SetInt("novac1",(int)(PlayerPrefs.GetInt("novac1")+proba[d].transform.position.y+200));
   // Rank grows by novac1 / (800 + 200*rank*rank) in integer division, so each rank costs
   // quadratically more. For example, with rank 0 and novac1 1000 the step is 1000/800 = 1.
   PlayerPrefs.SetInt("rang",PlayerPrefs.GetInt("rang")+PlayerPrefs.GetInt("novac1")/(800+200*(PlayerPrefs.GetInt("rang")*PlayerPrefs.GetInt("rang"))));
   rang=PlayerPrefs.GetInt("novac1");
   // Rank is capped at 16. If it differs from the value read before the loop, ShowRanking is set,
   // and OnGUI then covers the whole screen with Background.
   if (PlayerPrefs.GetInt("rang") > 16) PlayerPrefs.SetInt("rang",16);
   if (previousRang != PlayerPrefs.GetInt("rang")) ShowRanking=1;
  }
}
public void  Update (){
		 // Sorting every frame keeps proba ordered highest y first, and MakeWindow reads indexes 0
		 // to 5 in that order.
		 System.Array.Sort(proba, CompareCondition);
		 print (proba);
}
public int CompareCondition(GameObject itemA, GameObject itemB) {
	 var valueA = itemA.transform.position.y;
	 var valueB = itemB.transform.position.y;
		// return values: 1, 0, -1
		// -1: itemA higher priority than itemB
		// 1: itemA lower priority than itemB
		// 0: equal priority
		return valueA > valueB ? -1 : valueA < valueB ? 1 : 0;
	}
public void  OnGUI (){
if(gSkin) GUI.skin = gSkin;
if (ShowRanking==1) GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Background,ScaleMode.StretchToFill);
// Window id 0; the lambda ignores the id it is given and just draws the rows.
windowRect = GUILayout.Window (0,(Rect)windowRect, id => MakeWindow(), "Scores");
}
public void  MakeWindow (){
var o=0;string row1=null;string row2=null;string row3=null;string row4=null;string row5=null;string row6=null;
// Row k+1 is filled only once o exceeds k-1. With 3 objects, rows 1 to 3 get text while rows 4 to
// 6 stay null and show as empty labels; beyond six objects, only the first six appear.
for(o=0;o<proba.Length;o++)
{
row1=proba[0].name+"  "+proba[0].transform.position.y.ToString("f0");
if(o>0)row2=proba[1].name+"  "+proba[1].transform.position.y.ToString("f0");
if(o>1) row3=proba[2].name+"  "+proba[2].transform.position.y.ToString("f0");
if(o>2) row4=proba[3].name+"  "+proba[3].transform.position.y.ToString("f0");
if(o>3) row5=proba[4].name+"  "+proba[4].transform.position.y.ToString("f0");
if(o>4) row6=proba[5].name+"  "+proba[5].transform.position.y.ToString("f0");
}
GUILayout.MinHeight( 30);
GUILayout.BeginVertical();
GUILayout.Space(5);
GUILayout.Label(row1);
GUILayout.Space(5);
GUILayout.Label(row2);
GUILayout.Space(5);
GUILayout.Label(row3);
GUILayout.Space(5);
GUILayout.Label(row4);
GUILayout.Space(5);
GUILayout.Label(row5);
GUILayout.Space(5);
GUILayout.Label(row6);
GUILayout.EndVertical();
}
}
