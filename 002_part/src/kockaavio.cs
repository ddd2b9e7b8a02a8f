/*
 * Drives one selectable plane or carrier on a selection screen. The player can orbit it by touch
 * drag, buy it by paying cena from the "dijamant" balance, and upgrade its stats from the "parice"
 * balance. Ownership and levels are kept in PlayerPrefs under keys ending in the avion2 number.
 * Instances are found by a numeric GameObject name; numbers below 100 take the PLANE branches and
 * 100 and up the CARRIER ones. Start and ala point the shared SmoothFollow camera at this target
 * and set IsFollowing, and Update clears it once the camera goes elsewhere. The buy, mode, upgrade
 * and neighbour buttons appear only while IsFollowing is 1.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class kockaavio : MonoBehaviour
{
	public GameObject cam;
	public float RotationSpeed=50;
	public float height=4;
	public Transform target;
	public int IsFollowing;
	public float YawVelocity;
	public float PitchVelocity;
	public GUISkin skin;
    public string PlayerName = "";
    public string snaga = "";
    public string unap = "";
	public Texture texmenj;
	public Transform planemin;
	public Transform planemax;
	public int avion=1;
	public int avion1=1;
	public Texture texobjas;
	public Texture DiamondTexture;
	public Texture locko;
	public int cena;
    public GameObject kupovina;
    public int avion2=1;
	public Transform partic;
	public int traj;
    public Rect windowRect;
    public Texture texpoz;
    public Texture texpraz;
    public Texture texkup;
    public int moca;
    public int[] cenahealth;
    public int[] cenaspeed;
    public int[] cenarock;
    public int[] cenatop;
    public int[] cenakamikaze;
    public int top=1;
    public int speed=360;
    public int health=70;
    public int helt=20;
    public int kamikaze=150;
    public int brroc=14;
    public int nosac;
    public GameObject stit;
    public int brake;
    public string ParseData;
    public GameObject UnlockObject;
    public int SavedShopIndex;
	public void Awake ()
	{
	 // Places a window half the screen wide and 70% tall, a quarter in from the left and a fifth
	 // down; on 1920x1080 that is (480, 216, 960, 756).
	 windowRect = new Rect(Screen.width/4, Screen.height/5, 10*Screen.width/20, 14*Screen.height/20);
		
	}
	
	public IEnumerator  Start (){
	    // Read before Start writes any defaults, and "avko2" has no default, so a first run gives
	    // 0.
	    SavedShopIndex=PlayerPrefs.GetInt("avko2");
            ParseData=PlayerPrefs.GetString("brparse");
        cam = GameObject.FindGameObjectWithTag("MainCamera");
        // First-run defaults: plane 1 selected, carrier 100 selected and carrier 100 owned; the <
        // 1 tests treat a missing key as 0.
        if(PlayerPrefs.GetInt("aviii") < 1)
      PlayerPrefs.SetInt("aviii",1);
        if(PlayerPrefs.GetInt("nosac") < 1)
      PlayerPrefs.SetInt("nosac",100);
		if(PlayerPrefs.GetInt("avko100") < 1)
      PlayerPrefs.SetInt("avko100",1);
        // A player still on plane 1 who holds more than 4 "dijamant" and does not own plane 2 is
        // switched to plane 2 and shown UnlockObject.
        if(PlayerPrefs.GetInt("aviii") < 2 && PlayerPrefs.GetInt("dijamant") > 4 && PlayerPrefs.GetInt("avko2") < 1)
        {
       PlayerPrefs.SetInt("aviii",2);
       UnlockObject.active=true;


        }

        avion = PlayerPrefs.GetInt("aviii");
        // Only the instance whose GameObject name equals the saved plane number, such as "2",
        // takes the camera at scene start.
        if(avion.ToString("f0") == name)
        {



            cam.GetComponent<SmoothFollow>().target = target;
            IsFollowing = 1;

           




            // traj stays 0 for five seconds, keeping the texobjas banner up in OnGUI; it becomes 1
            // afterwards only if this avion2 is owned.
            yield return new WaitForSeconds(5);
				
					if ( PlayerPrefs.GetInt("avko" + avion2.ToString("f0")) == 1)
					traj=1;
		
					
					
        }
		 // Every instance runs this when its Start ends, the selected one after its wait, so plane
		 // 1 ends up marked owned.
		 PlayerPrefs.SetInt("avko1",1); 
    }
	
	/// <summary>
	/// Takes the camera when a button or another instance sends ala. It refocuses on this target
	/// and, if this avion2 is owned, saves it as the selected plane (under 100) or carrier (100 and
	/// up). It then flips the nosac mode flag to match: 0 for plane and 1 for carrier.
	/// </summary>
	public IEnumerator ala (){
		
		 // Clearing traj and moca first brings the banner back and closes the upgrade window
		 // during the pause.
		 traj=0;
	     moca=0;
		    yield return new WaitForSeconds(0.1f);
			if(nosac == 3)
			nosac=0;
            cam.GetComponent<SmoothFollow>().target = target;
            IsFollowing = 1;

          



					if ( PlayerPrefs.GetInt("avko" + avion2.ToString("f0")) == 1)
					if(avion2 < 100)
					{
						 PlayerPrefs.SetInt("aviii" ,avion2);
						   if(nosac == 1)
						  nosac=0;
					}
					else
					{
						 PlayerPrefs.SetInt("nosac" ,avion2);
						 
						   if(nosac == 0)
						   nosac=1;
					}

					// After four more seconds the banner hides for owned items only; unowned ones
					// keep it.
					yield return new WaitForSeconds(4);
						if ( PlayerPrefs.GetInt("avko" + avion2.ToString("f0")) == 1)
						traj=1;
		
	}
	
	
	
	
	public void Update ()
	{
 
       // A right click, or a touch with two or more fingers, that lands on this object's collider
       // refocuses the camera on it.
       RaycastHit hit = new RaycastHit();
		Ray ray = cam.GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray,out hit))
		{
		  if (Input.touchCount > 1 || Input.GetMouseButtonDown(1))
               if (transform == hit.transform)
            {
            cam.GetComponent<SmoothFollow>().target = target;
            IsFollowing = 1;
            }
        }
		// Touch manipulation code
          
        if (Input.touchCount > 0 && IsFollowing ==1) 
        { 

             // Only the first finger steers: its per-frame pixel delta becomes the yaw and pitch
             // rate, and touches at or past the right screen edge are ignored.
             Touch touch = Input.touches[0]; 

            if (touch.phase == TouchPhase.Moved)
                if (!(touch.position.x >= Screen.width))
            {
              
                     YawVelocity = touch.deltaPosition.x;
                     PitchVelocity = -touch.deltaPosition.y;
            }

        } 
        else
        {
            // With no steering touch the rates ease toward zero; at 60 fps each frame keeps about
            // 98% of the previous rate.
            YawVelocity = Mathf.Lerp(YawVelocity, 0, Time.deltaTime);
            PitchVelocity = Mathf.Lerp(PitchVelocity, 0, Time.deltaTime);

        }


        // Yaw turns this object about its Y axis and pitch tilts target about its X axis, both in
        // degrees per second times RotationSpeed.
        transform.Rotate(0, YawVelocity * RotationSpeed * Time.deltaTime,0);
        target.Rotate(PitchVelocity * RotationSpeed * Time.deltaTime,0,0);

       
	// Pitch is held between 20 and 70 degrees, then target's Y and Z are zeroed so it carries
	// pitch only while heading comes from this transform.
	if(!(target.localEulerAngles.x >= 20))
	{	
		target.localEulerAngles = new Vector3(20,target.localEulerAngles.y,target.localEulerAngles.z);
    }
	if(!(target.localEulerAngles.x <= 70))
	{
	    target.localEulerAngles = new Vector3(70,target.localEulerAngles.y,target.localEulerAngles.z);
	}
		target.localEulerAngles = new Vector3(target.localEulerAngles.x,0,target.localEulerAngles.z);
		target.localEulerAngles = new Vector3(target.localEulerAngles.x,target.localEulerAngles.y,0);
		// Once another instance owns the camera, this one stops following and its heading resets
		// to 125 degrees.
		if(cam.GetComponent<SmoothFollow>().target != target)
        {
            IsFollowing = 0;
            transform.localEulerAngles = new Vector3(0,125,0);
        }


		
		
		
	}
	/// <summary>
	/// Clears brake 2.5 s after a purchase, which re-enables BUY and further "brparse" rewrites.
	/// </summary>
	public IEnumerator CooldownRoutine (){
		yield return new WaitForSeconds(2.5f);
		
		brake=0;
		
	}
	public void OnGUI ()
	{
       
        
		GUI.skin = skin;
        // Sizes follow screen height: on a 1080-pixel screen, labels and buttons are 77 px here
        // and buttons drop to 45 px further down.
        skin.button.fontSize = Screen.height / 14;
     
              skin.label.fontSize = Screen.height / 14;

		
		if(IsFollowing == 1 && traj == 0)
		GUI.DrawTexture(new Rect(0, 1*Screen.height/10, Screen.width, Screen.height/5),texobjas); 
		
		// Either half holds for any avion2, so this only tests that "avko" plus the number, such
		// as "avko3", is still below 1, meaning not owned.
		if((PlayerPrefs.GetInt("avko" + avion2.ToString("f0")) < 1 && avion2 > 99)  || (PlayerPrefs.GetInt("avko" + avion2.ToString("f0")) < 1 && avion2 < 100))
		{
			if(IsFollowing == 1)
			{

		GUI.DrawTexture(new Rect(Screen.width/20, 1*Screen.height/8, Screen.height/6,Screen.height/6),DiamondTexture); 
		GUI.Label(new Rect(Screen.width/20 + Screen.height/6, 1*Screen.height/8, Screen.height/2,Screen.height/5),cena.ToString("f0"));
                // BUY requires brake at 0 and avion2 above 1, so plane 1 is never offered here.
                if (brake == 0 && avion2 >1 && GUI.Button(new Rect(7*Screen.width/16, 7.15f*Screen.height/10, Screen.width/8, Screen.height/10),"BUY"))
				{
			// With enough "dijamant", cena is deducted and the avko key rises by one, which ends
			// the not-owned test above on the next frame and lets UPGRADE show.
			if (PlayerPrefs.GetInt("dijamant") >= cena)
			{
			 PlayerPrefs.SetInt("dijamant" , PlayerPrefs.GetInt("dijamant") - cena);
			 Instantiate(partic,transform.position,partic.rotation);
			 PlayerPrefs.SetInt("avko" + avion2.ToString("f0") , PlayerPrefs.GetInt("avko" + avion2.ToString("f0")) + 1);
				
				if(stit)
				stit.active=false;
				
				
				if(avion2 < 100)
				{
				   // A plane purchase adds 2 to "brojaviona" and selects the plane; a carrier
				   // purchase only saves it as the selected carrier.
				   PlayerPrefs.SetInt("brojaviona" , PlayerPrefs.GetInt("brojaviona") + 2);
			       PlayerPrefs.SetInt("aviii" ,avion2);
				  
				   // "brparse" is read as two-digit numbers; two copies of avion2+9 go in before the
				   // first entry below it and the last entry drops off, and the string is saved
				   // again. For avion2 = 3, "11111010" becomes "1212111110".
				   for(var i=0; i<ParseData.Length/2;i++)
					{ParseData=PlayerPrefs.GetString("brparse");
						var entry=int.Parse(ParseData.Substring(2*i,2));
						// brake is set on the first entry found below avion2+9, so at most one
						// insertion happens per purchase and BUY stays off until CooldownRoutine
						// runs; with no such entry, "brparse" is left unchanged.
						if(entry<avion2+9 && brake == 0)
						{brake=1;
							
							StartCoroutine(CooldownRoutine());
							
						var head = ParseData.Substring(0,2*i);
						var tail = ParseData.Substring(2*i,ParseData.Length-2*(i+1));
				   PlayerPrefs.SetString("brparse",head + (avion2 + 9).ToString("f0")+(avion2 + 9).ToString("f0") + tail);
							
							
						}
							
							}
				}
				
				else
				{
				  PlayerPrefs.SetInt("nosac" ,avion2);
				}
				
              
			}
			else
			 {
             
              // Too few "dijamant": kupovina is switched on and no prefs change.
              kupovina.active=true;
              
             }
			}
	
			
			
			}
		}
		 
         skin.button.fontSize = Screen.height / 24;
		// CARRIER and PLANE share one spot; nosac 0 shows CARRIER and 1 shows PLANE. The press
		// flips the flag and sends ala to the object named by the saved carrier number, then pulls
		// the camera out to 2200.
		if(nosac == 0 && IsFollowing == 1 && moca == 0 && GUI.Button(new Rect(Screen.width/65, 7*Screen.height/10, Screen.width/6, Screen.height/15),"CARRIER"))
		{ nosac=1;
             GameObject.Find(PlayerPrefs.GetInt("nosac").ToString("f0")).SendMessage("ala");
            IsFollowing=0;
            moca=0;
			  cam.GetComponent<SmoothFollow>().distanc=2200;
			   cam.GetComponent<SmoothFollow>().distance=2200;
		
		} 
         
       // The mirror case sends ala to the object named by the saved plane number, which may be
       // another instance, and brings the camera in to 150.
       if(nosac == 1 && IsFollowing == 1 && moca == 0 &&  GUI.Button(new Rect(Screen.width/65, 7*Screen.height/10, Screen.width/6, Screen.height/15),"PLANE"))
		{nosac=0;
             GameObject.Find(PlayerPrefs.GetInt("aviii").ToString("f0")).SendMessage("ala");
            IsFollowing=0;
            moca=0;
			 	  cam.GetComponent<SmoothFollow>().distanc=150;
			   cam.GetComponent<SmoothFollow>().distance=150;
		
		}
	// UPGRADE shows for owned items and opens the window by setting moca, which also hides
	// CARRIER, PLANE and UPGRADE while it is open.
	if(PlayerPrefs.GetInt("avko" + avion2.ToString("f0")) > 0 && IsFollowing == 1 && moca == 0 &&  GUI.Button(new Rect(Screen.width/65, 3*Screen.height/10, Screen.width/4, Screen.height/15),"UPGRADE"))
		{moca=1;
		    if(stit)
				stit.active=false;
		
		}
		// The window is redrawn on every OnGUI call while moca is 1, and the rect it returns is
		// stored back each time.
		if(moca == 1)
        windowRect = GUI.Window(0,windowRect,DoMyWindow,"");
		
		
				if(IsFollowing == 1)
		{ 
			
			// The buttons use the skin's custom "min" and "max" styles and hand the camera to the
			// neighbouring instances planemin and planemax.
			if (GUI.Button(new Rect(Screen.width/3, 7*Screen.height/10, Screen.height/8,Screen.height/8), "",@"min"))
		{
		  planemin.SendMessage("ala");
          IsFollowing=0;
          moca=0;

		}
			if (GUI.Button(new Rect(2*Screen.width/3 - Screen.height/8, 7*Screen.height/10, Screen.height/8,Screen.height/8), "",@"max"))
		{
		  planemax.SendMessage("ala");
          IsFollowing=0;
          moca=0;

		}
		
		}
		
		
		
	}
	
	/// <summary>
	/// Draws the upgrade window in window-local coordinates, with w and h as its size. Each row
	/// draws one empty slot per price, fills those below the saved level, and while the level is
	/// under the array length shows the price at that level with a buy button. With four prices and
	/// level 2, slots 0 and 1 are filled and the third price is shown. Only the level is saved; the
	/// shown stat grows in memory.
	/// </summary>
	public void DoMyWindow (int windowID)
	{
		
		GUI.BringWindowToFront(0);
		
		// Fonts scale with the window, not the screen: a 756-high window gives 54 px labels and 63
		// px buttons.
		skin.label.fontSize = (int)(windowRect.height/14);
        skin.button.fontSize = (int)(windowRect.height/12);
		 float w = windowRect.width;
         float h = windowRect.height;
		GUI.DrawTexture(new Rect(0, 0,windowRect.width, windowRect.height),texpoz);
      
        if(avion2<100)
         GUI.Label(new Rect(w/20, h/6 - h/9, w/2,h/10), "SPEED " + speed);
            for (var slot=0;slot<cenaspeed.Length;slot++)
        {
               GUI.DrawTexture(new Rect(w/20 + slot*w/8,  h/6, w/10,h/10), texpraz);
                var level=PlayerPrefs.GetInt("speed" + avion2.ToString("f0"));
               if(PlayerPrefs.GetInt("speed" + avion2.ToString("f0")) > slot)
               GUI.DrawTexture(new Rect(w/20 + slot*w/8,  h/6, w/10,h/10 ), texkup);
               if(PlayerPrefs.GetInt("speed" + avion2.ToString("f0")) < cenaspeed.Length)
			   {
              GUI.Label(new Rect(w/20 + 5*w/8 , h/6, w/3,h/10), cenaspeed[level].ToString("f0"));
                       // GUI.Button comes first in the &&, so the button is always drawn, and a
                       // click with too few "parice" does nothing.
                       if(GUI.Button(new Rect(8.5f*w/10 , h/6, w/8.7f,h/10),"")  && PlayerPrefs.GetInt("parice") >= cenaspeed[level])
						{
					  
				  PlayerPrefs.SetInt("parice", PlayerPrefs.GetInt("parice") - cenaspeed[level]);
				  PlayerPrefs.SetInt("speed" + avion2.ToString("f0"),PlayerPrefs.GetInt("speed" + avion2.ToString("f0")) + 1);
				
                // Each speed level adds 40 to the shown speed; other rows add 1 gun level, helt
                // health, 4 rockets or 40 kamikaze damage.
                speed=speed+40;
						}
					}
        }
		 // Ids of 100 and up get the antiaircraft gun row, keyed "top" plus the id, at the same
		 // height as speed.
		 if(avion2>=100)
		 {
         GUI.Label(new Rect(w/20, h/6 - h/9, w/2,h/10), "ANTIAIRCRAFT GUN "  + top);
	    for (var slot=0;slot<cenatop.Length;slot++)
        {
               GUI.DrawTexture(new Rect(w/20 + slot*w/8,  h/6, w/10,h/10), texpraz);
                var level=PlayerPrefs.GetInt("top" + avion2.ToString("f0"));
               if(PlayerPrefs.GetInt("top" + avion2.ToString("f0")) > slot)
               GUI.DrawTexture(new Rect(w/20 + slot*w/8,  h/6, w/10,h/10 ), texkup);
               if(PlayerPrefs.GetInt("top" + avion2.ToString("f0")) < cenatop.Length)
			   {
              GUI.Label(new Rect(w/20 + 5*w/8 , h/6, w/3,h/10), cenatop[level].ToString("f0"));
                       if(GUI.Button(new Rect(8.5f*w/10 , h/6, w/8.7f,h/10),"") && PlayerPrefs.GetInt("parice") >= cenatop[level])
				  {
							
				  PlayerPrefs.SetInt("parice", PlayerPrefs.GetInt("parice") - cenatop[level]);
				  PlayerPrefs.SetInt("top" + avion2.ToString("f0"),PlayerPrefs.GetInt("top" + avion2.ToString("f0")) + 1);
				
              top=top+1;
						}
					}
        }
		 }
		
		
		

         // Health is offered for every id, one row (h/5) lower.
         GUI.Label(new Rect(w/20, h/6 - h/9  + h/5, w/2,h/10), "HEALTH " + health);
	    for (var slot=0;slot<cenahealth.Length;slot++)
        {
               GUI.DrawTexture(new Rect(w/20 + slot*w/8,  h/6 + h/5, w/10,h/10), texpraz);
                var level=PlayerPrefs.GetInt("health" + avion2.ToString("f0"));
               if(PlayerPrefs.GetInt("health" + avion2.ToString("f0")) > slot)
               GUI.DrawTexture(new Rect(w/20 + slot*w/8,  h/6 + h/5, w/10,h/10 ), texkup);
               if(PlayerPrefs.GetInt("health" + avion2.ToString("f0")) < cenahealth.Length)
			   {
              GUI.Label(new Rect(w/20 + 5*w/8 , h/6 + h/5, w/3,h/10), cenahealth[level].ToString("f0"));
                       if(GUI.Button(new Rect(8.5f*w/10 , h/6 + h/5, w/8.7f,h/10),"") && PlayerPrefs.GetInt("parice") >= cenahealth[level])
						{
				  PlayerPrefs.SetInt("parice", PlayerPrefs.GetInt("parice") - cenahealth[level]);
				  PlayerPrefs.SetInt("health" + avion2.ToString("f0"),PlayerPrefs.GetInt("health" + avion2.ToString("f0")) + 1);
				
              health=health + helt;
						}
					}
        }
		
		
		if(avion2<100)
         GUI.Label(new Rect(w/20, h/6 - h/9 + 2 * h/5, w/2,h/10), "NO. ROCKETS  " + brroc);
	    for (var slot=0;slot<cenarock.Length;slot++)
        {
               GUI.DrawTexture(new Rect(w/20 + slot*w/8,  h/6 + 2 * h/5, w/10,h/10), texpraz);
                var level=PlayerPrefs.GetInt("rocket" + avion2.ToString("f0"));
               if(PlayerPrefs.GetInt("rocket" + avion2.ToString("f0")) > slot)
               GUI.DrawTexture(new Rect(w/20 + slot*w/8,  h/6 + 2 * h/5, w/10,h/10 ), texkup);
               if(PlayerPrefs.GetInt("rocket" + avion2.ToString("f0")) < cenarock.Length)
			   {
              GUI.Label(new Rect(w/20 + 5*w/8 , h/6 + 2 * h/5, w/3,h/10), cenarock[level].ToString("f0"));
                       if(GUI.Button(new Rect(8.5f*w/10 , h/6 + 2 * h/5, w/8.7f,h/10),"") && PlayerPrefs.GetInt("parice") >= cenarock[level])
						{
							
				  PlayerPrefs.SetInt("parice", PlayerPrefs.GetInt("parice") - cenarock[level]);
				  PlayerPrefs.SetInt("rocket" + avion2.ToString("f0"),PlayerPrefs.GetInt("rocket" + avion2.ToString("f0")) + 1);
				
				  brroc=brroc+4;
						}
					}
        }

		
		
		
		
		
		 // Kamikaze damage is offered only below 100, three rows down.
		 if(avion2<100)
		 {
         GUI.Label(new Rect(w/20, h/6 - h/9 + 3 * h/5, w/2,h/10), "KAMIKAZE DAMAGE  " + kamikaze)  ;
	    for (var slot=0;slot<cenakamikaze.Length;slot++)
        {
               GUI.DrawTexture(new Rect(w/20 + slot*w/8,  h/6 + 3 * h/5, w/10,h/10), texpraz);
                var level=PlayerPrefs.GetInt("kamikaze" + avion2.ToString("f0"));
               if(PlayerPrefs.GetInt("kamikaze" + avion2.ToString("f0")) > slot)
               GUI.DrawTexture(new Rect(w/20 + slot*w/8,  h/6 + 3 * h/5, w/10,h/10 ), texkup);
               if(PlayerPrefs.GetInt("kamikaze" + avion2.ToString("f0")) < cenakamikaze.Length)
			   {
              GUI.Label(new Rect(w/20 + 5*w/8 , h/6 + 3 * h/5, w/3,h/10), cenakamikaze[level].ToString("f0"));
                       if(GUI.Button(new Rect(8.5f*w/10 , h/6 + 3 * h/5, w/8.7f,h/10),"") && PlayerPrefs.GetInt("parice") >= cenakamikaze[level])
						{
				
				
				  PlayerPrefs.SetInt("parice", PlayerPrefs.GetInt("parice") - cenakamikaze[level]);
				  PlayerPrefs.SetInt("kamikaze" + avion2.ToString("f0"),PlayerPrefs.GetInt("kamikaze" + avion2.ToString("f0")) + 1);
				  kamikaze=kamikaze+40;
				
						}
					}
        }
		 }
      

           
            // X sits at the window's top-right corner and closes it by clearing moca.
            if (GUI.Button(new Rect(w - h/8, 0.1f*windowRect.height/100, h/8,h/8), "X"))
           moca=0;


        
       





		
	}
}
