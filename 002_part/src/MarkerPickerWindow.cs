/*
 * A full-screen picker for the texture used on every object tagged oznaka. Awake sizes the window
 * and hides main and nosac, and Start applies the stored choice. Update turns horizontal swipes
 * into scroll momentum. OnGUI draws the thumbnails, saves a tapped index to the oznaka preference,
 * and shows main and nosac again when X closes the picker.
 */
using UnityEngine;

[System.Serializable]
public class MarkerPickerWindow : MonoBehaviour {
public Rect windowRect;
public GUISkin skin;
public GameObject main;
public GameObject nosac;

public Vector2 scrollPosition;


public float SwipeDelta;
public Texture[] mesta;
public float ScrollVelocity;
public Texture poluprovidna;
public GameObject[] MarkerObjects;
public Texture pozitiv;
public int SelectedMarker;

public void Awake()
	{

	   windowRect = new Rect (Screen.width/12, 1*Screen.height/4,10*Screen.width/12, 2*Screen.height/4);
		   main.active=false;
		nosac.active=false;
	
	}
	public void Start () {
	
	SelectedMarker=PlayerPrefs.GetInt("oznaka");
	MarkerObjects = GameObject.FindGameObjectsWithTag("oznaka");
   
foreach (GameObject go in MarkerObjects)
    go.GetComponent<Renderer>().material.mainTexture=mesta[SelectedMarker];
	
	}

	public void Update () {
	if(Input.touchCount>0){
		Touch touch = Input.touches[0];
		
		if(touch.phase==TouchPhase.Moved){
		// A swipe sets velocity to twice the finger delta with its sign reversed, so a -15 px move
		// scrolls +30 per frame toward later thumbnails.
		SwipeDelta=-2*touch.deltaPosition.x;
		ScrollVelocity=SwipeDelta;}
		}
		else
		ScrollVelocity=Mathf.Lerp(ScrollVelocity,0,Time.deltaTime);
	// With no touch, velocity keeps a (1 - deltaTime) share each frame, about 98% at 50 fps, and
	// is then added to the scroll offset.
	scrollPosition.x=scrollPosition.x+ScrollVelocity;
	}
	public void OnGUI()
	{main.active=false;
		GUI.skin=skin;
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), poluprovidna);
      
for (int i=0;i<mesta.Length;i++)
{
		scrollPosition=GUI.BeginScrollView(new Rect(1*Screen.width/50,Screen.height/6, 48*Screen.width/50, 2*Screen.height/3),scrollPosition,new Rect(0,0,12.5f*Screen.height,Screen.height/3));
		// An empty button sits under each thumbnail, with thumbnails Screen.height/1.8 apart; a
		// tap saves the index and repaints every oznaka object at once.
		if(GUI.Button(new Rect(Screen.width/20+i*(Screen.height/1.8f),Screen.height/5.5f, Screen.height/2.3f,Screen.height/2.3f),string.Empty))
    	{
		PlayerPrefs.SetInt("oznaka",i);
	   SelectedMarker=i;
	MarkerObjects = GameObject.FindGameObjectsWithTag("oznaka");
foreach (GameObject go in MarkerObjects)
    go.GetComponent<Renderer>().material.mainTexture=mesta[SelectedMarker];
		}
		GUI.DrawTexture(new Rect(Screen.width/20+i*(Screen.height/1.8f),Screen.height/5.5f, Screen.height/2.3f,Screen.height/2.3f), mesta[i]);
		if(PlayerPrefs.GetInt("oznaka")==i)
		GUI.DrawTexture(new Rect(Screen.width/20+i*(Screen.height/1.8f),Screen.height/5.5f, Screen.height/2.3f,Screen.height/2.3f), pozitiv);
		GUI.EndScrollView ();
		}
		
		if(GUI.Button(new Rect(Screen.width-Screen.height/8,Screen.height/55.5f, Screen.height/9, Screen.height/9),"X"))
    	{
		gameObject.active=false;
		main.active=true;
		nosac.active=true;
		}
}




}
