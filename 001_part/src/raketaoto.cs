/*
 * Keeps the player's rocket count, fires networked rockets on button, mouse, touch or auto-fire
 * input, and grants a random reward when a tagged pickup comes near. Start builds the count from
 * saved prefs. OnGUI draws the count and reward textures, runs the fire logic and checks pickups.
 * A ResetShot message follows each shot or pickup. It re-rolls the reward value, then clears
 * isFiring and later pickupCollected. Update shows the strela markers only once rockets run out,
 * unless the saved kokos value exceeds 1.
 */
using UnityEngine;
using System.Collections;

public class raketaoto : MonoBehaviour {

			public int isFiring;
			public int pickupCollected;
			public GUISkin gSkin;
			public Transform rocketPrefab;
			public Transform ekspl;
			public Transform puffEffect;
			public Transform avion;
			public GUISkin skin;
			private GameObject rake;
			public int broj = 10;
			public float aimAngle = 10f;
			public int rolo;
	public int yes;
	public bool getUserInput = true;
			public int vreal;
			public Transform mesto;
			public Transform mesto1;
			public int prsti;
			public int poklon;
			public Texture diamondTexture;
			public Texture texnov;
			public Texture texnov1;
		public Texture racke;
			public int rewardPending;
			public int rewardKind;
			public int moneyFlag;
			public int samo;
			public int sams;
			public float tims;
			public GameObject dimOverlay;
			public int auto;
			public int rank;
			public float vredupla = 0.3f;
			public int levelIndex;
			public string brparse = "";
			public int planeLevel;
			public GameObject[] strel;
			public int kokos;
			public int showTexture;
			public Texture kont;

	
	void Start ()
	{
    	kokos = PlayerPrefs.GetInt("kokos");
    	
    	strel = GameObject.FindGameObjectsWithTag("strela");
    	
    	// A kokos value above 1 hides every marker here, and Update then returns early, so they
    	// stay hidden.
    	foreach (GameObject marker in strel)
    	{
    	if (kokos > 1)	marker.GetComponent<MeshRenderer>().enabled = false;
    	
    	}
    	
    	
	// rank is the saved rank plus one, so poklon spans 0 to 8·rank−1. With rank 1, values 3–7 give
	// the rocket reward, and 0, 1 and 2 each give one other reward.
	rank = PlayerPrefs.GetInt("rank")+1;
	
	poklon = Random.Range(0,8*rank); 
	
	// There are fifteen entries, so only levelIndex values 0–14 are valid.
	int[] rocketsByLevel = {14,18,14,22,26,16,30,40,28,44,50,56,60,65,70};

	vreal = PlayerPrefs.GetInt("vreal");
	
	auto = PlayerPrefs.GetInt("autofire");
	
	rake = GameObject.FindGameObjectWithTag("ra");
	
	planeLevel = PlayerPrefs.GetInt("aviii");
	
    	int planeSlot = PlayerPrefs.GetInt("avprv");
	
    	brparse = PlayerPrefs.GetString("brparse");
    	
    	// brparse holds two-digit fields, one per plane, starting at index 2*planeSlot; subtracting
    	// 10 gives an index into rocketsByLevel. Example: planeSlot=3 reads characters 6–7, and
    	// "12" gives levelIndex 2, so 14 rockets.
    	if ( brparse != "" )	levelIndex = int.Parse(brparse.Substring(2*planeSlot, 2))-10;
   		
    	// With no saved brparse, the count is 42 and levelIndex stays 0. The upgrade below then
    	// reads the "rocket1" key.
    	if ( brparse != "" )	broj =  rocketsByLevel[levelIndex]; else broj = 42;	
    	// Adds 4 rockets per saved upgrade step. Example: levelIndex 2 reads "rocket3", and a
    	// value of 2 adds 8.
    	broj += 4*PlayerPrefs.GetInt("rocket" + (levelIndex+1).ToString("f0"));
	
    	
    	
	}

	void Update () 
	{
			if (kokos > 1) return;
	
			foreach (GameObject marker in strel) 
			{
			if (broj < 1) marker.GetComponent<MeshRenderer>().enabled = true;	else marker.GetComponent<MeshRenderer>().enabled = false;
			}
		
	}
	
	public void ShowDim()
	{
	dimOverlay.active = true;
	}
	
	void OnGUI ()
	{
	int tTouchCount = 0;
	
		if (vreal == 1)
		{
        // On touch builds, this records the start time for the auto-fire delay once per shot.
        // ResetShot clears sams again.
        if (samo == 1 && sams == 0)	{tims = Time.time; sams = 1;}
		
		
 	      foreach (Touch touch in Input.touches)
		  {
                // Counts only touches still in progress. Two or more set prsti, which disables
                // touch firing below.
                if (touch.phase != TouchPhase.Ended &&
                    touch.phase != TouchPhase.Canceled)
				{
                        tTouchCount++;
				}
                    
		  }
		  
        if (tTouchCount > 1) prsti = 1; else prsti = 0;
		}


	
	GUI.skin = gSkin;
    
    // kont is shown while showTexture is 1, which ShowNotice holds for 2.5 s.
    if (showTexture == 1)	GUI.DrawTexture(new Rect(Screen.width/2,Screen.height/4,Screen.width/2,Screen.height/2), kont);

    GUI.Label ( new Rect( Screen.width - Screen.height/2.8f,Screen.height - Screen.height/2.5f, Screen.width/8, Screen.width/11), broj.ToString("f0")  );	
    
	// Each rewardKind draws its texture over the left half of the screen until ResetShot clears
	// it.
	if(rewardKind == 1)GUI.DrawTexture(new Rect(0,0,Screen.width/2,Screen.height), diamondTexture);
	
	if(rewardKind == 2)GUI.DrawTexture(new Rect(0,0,Screen.width/2,Screen.height), texnov);
	
	if(rewardKind == 3)GUI.DrawTexture(new Rect(0,0,Screen.width/2,Screen.height), texnov1);
	
	if(rewardKind == 4)GUI.DrawTexture(new Rect(0,0,Screen.width/2,Screen.height), racke);

	if (getUserInput)
	{

	// Non-touch firing uses the on-screen button or a held right mouse button. Holding the mouse
	// button fires again each time isFiring is cleared.
	if (vreal == 0)	if(GUI.Button( new Rect( Screen.width - Screen.height/4,Screen.height - Screen.height/2.3f, Screen.height/5, Screen.height/5), "", "rocket")  || Input.GetMouseButton(1))
	{	    



	 // isFiring lets through one shot and blocks the rest until ResetShot resets it after 1 s.
	 if (isFiring < 1)
	  if (broj >= 1)
	  {
	 broj--;
	 isFiring = 1;
	 SendMessage("ResetShot");
	
	 // Each rocket is spawned in network group 6 at mesto and takes the plane's name and tag.
	 Transform rock = (Transform)Network.Instantiate(rocketPrefab, mesto.position, transform.rotation, 6) ;
	 
   // Extra shots need levelIndex above 6 and a rocket left. Each costs a rocket, and a third shot
   // follows above 9 while a rocket is left.
   if (levelIndex > 6 && broj > 0) StartCoroutine(dupla());
	
	 rock.name = avion.name;
	 rock.tag = avion.tag;
	  }
	   
	  else
	  {
	   
	  // This branch runs when fire is pressed with no rockets left.
	  StartCoroutine(ShowNotice());

	  }
	  
	  
	  
	}
	
	// Touch firing uses the left-half button or Fire1. With autofire on, it also fires once 0.25 s
	// have passed since tims.
	if (vreal == 1 && prsti < 1)	if(GUI.Button( new Rect( 0, 0, Screen.width/2,Screen.height), "", "prazna")  || Input.GetButton("Fire1")    || (Time.time > tims+0.25f && sams == 1 && auto == 1) )
	{	    



	 if (isFiring < 1)  
	  
	  if (broj >= 1)
	  {
	 broj--;
	 isFiring = 1;
	 SendMessage("ResetShot");
	  
   if (levelIndex > 6 && broj > 0) StartCoroutine(dupla());
	  		  
	 Transform roc = (Transform)Network.Instantiate(rocketPrefab, mesto.position, transform.rotation, 6) ;
	 roc.name = avion.name;
	 roc.tag = avion.tag;

	  }
	  
	  
	  
	}

	}
	// Every pickup is checked on each GUI call. Only one within 3.2 units, found while
	// pickupCollected is 0, gives a reward.
	GameObject[] pickups = GameObject.FindGameObjectsWithTag("nalazbrra");
	for(int j = 0; j < pickups.Length; j++)  
	{
		if (GameObject.FindGameObjectWithTag("nalazbrra"))  //as long as there is a target
		{
		
	       if (Vector3.Distance( pickups[j].transform.position, transform.position) < 3.2f)
		   {
		  if (pickupCollected == 0)
		  {
		   	 Network.Instantiate(puffEffect, transform.position, transform.rotation, 5);

	// poklon chooses the reward. Above 2 gives 10 rockets and saves kokos as 2. 0 adds a diamond.
	// 1 adds 500 parice and 2 adds 1000. Each branch sets pickupCollected, so no second reward
	// comes until ResetShot clears it.
	if (poklon > 2) { 
              pickups[j].SendMessage("bee");
	      broj += 10; 
       	      SendMessage("ResetShot");
       	      PlayerPrefs.SetInt("kokos", 2);
       	      pickupCollected = 1;
       	      rewardKind = 4;
       	       } 	

	else if (poklon == 0) { 
              pickups[j].SendMessage("bee");
	      PlayerPrefs.SetInt("dijamant",PlayerPrefs.GetInt("dijamant")+1);  
	      SendMessage("ResetShot");
	      pickupCollected = 1;
       	      rewardKind = 1;
	       } 


	else if (poklon == 1) { 
              pickups[j].SendMessage("bee");
	      PlayerPrefs.SetInt("parice",PlayerPrefs.GetInt("parice")+500);  
	      SendMessage("ResetShot");
	      pickupCollected = 1;
       	      rewardKind = 2;
	       } 

	else if (poklon == 2) {
             pickups[j].SendMessage("bee");
	      PlayerPrefs.SetInt("parice",PlayerPrefs.GetInt("parice")+1000);  
	      SendMessage("ResetShot");
              pickupCollected = 1;
       	      rewardKind = 3;
              } 	
		  
		  }	  


		   }
	       }
	}
	
	}

	public IEnumerator ShowNotice()
	
	{
	showTexture = 1;
	yield return new WaitForSeconds (2.5f);
	showTexture = 0;
	}

	public IEnumerator ResetShot ()
	{
     
        // Re-rolling over 14·rank makes the rocket reward more likely than the first roll from
        // Start. With rank 1, 11 of the 14 values are above 2.
        poklon = Random.Range(0,14*rank);
        
	// After 1 s, this allows another shot and hides the reward texture. A further 3.5 s later it
	// allows another pickup.
	yield return new WaitForSeconds (1);
	isFiring = 0;
	sams = 0;
	rewardKind = 0;
	yield return new WaitForSeconds (3.5f);
        
        pickupCollected = 0;
	}
	
	public IEnumerator dupla()
	{
	
           // Each follow-up waits vredupla seconds (0.3 s by default) and uses one rocket.
           // Example: at levelIndex 10 with 3 rockets, the main shot leaves 2, this one leaves 1,
           // and the third leaves 0.
           yield return new WaitForSeconds (vredupla);
	   broj--;

	   // The second rocket starts from mesto1, while the main and third rockets start from mesto.
	   Transform secondRocket = (Transform)Network.Instantiate(rocketPrefab, mesto1.position, transform.rotation, 6) ;
	   secondRocket.name = avion.name;

if (levelIndex > 9 && broj > 0)
{	

           yield return new WaitForSeconds(vredupla);
	   broj--;

	   Transform thirdRocket = (Transform)Network.Instantiate(rocketPrefab, mesto.position, transform.rotation, 6) ;
	   thirdRocket.name = avion.name;
	   
}

	}



}
