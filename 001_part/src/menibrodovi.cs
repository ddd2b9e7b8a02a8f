/*
 * Rebuilds the player's saved units from PlayerPrefs at start, then runs the base screen each
 * frame. Each saved unit is instantiated from brodoviavioni, its slot keys are compacted, and its
 * cost is added to "trosak". Each frame, Update grants pending purchase rewards and drives the
 * hint visuals, while OnGUI draws the coin, rank and limit bar plus the NEXT/SINGLE and 3D-map
 * buttons. State is shared with other scenes through PlayerPrefs keys such as "parice", "trosak",
 * "rank" and "mapa3d". Start's coroutine sets IsLoaded after 1 second and UpgradeReady 5 seconds
 * after that.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class menibrodovi : MonoBehaviour {

 public GUISkin skin;

 public Texture novcic;

 public int[] limiti;

 public int limit = 100;
 public int rank = 1;

 public string[] brodiav;
 public Transform[] brodoviavioni;

 public int PendingCounter;
 public int ShipCounter;
 public int LastShipIndex;
 public int IsLoaded;
 public Texture upgrade;
 public Texture kontejner;
 public int ContainerState;
 public int RetryCount;
 public int ToggleState;
 public float titi;
 public float ToggleInterval = 0.5f;

 public int TutorialStage;
 public int UpgradeReady;

 public int pare;

 
 public float timi;

 public float tims;

 public GameObject HandObject;

 public GameObject camg;
 public GameObject obj3d;

 public Texture Map3DButtonTexture;
 public Texture rukaprst;

 public int tuti;

 public int NetworkMode;

 public Texture texsingle;

  public Texture green;
 public Texture red;

     public GameObject HandDestroyObject;

 public int blink;

 public int trosak;

 public IEnumerator Start () {
      timi = Time.time;
      tims = Time.time;
     

 // pare is read before the 4000-coin floor below is applied; Update reads it again each frame.
 pare = PlayerPrefs.GetInt("parice");

 TutorialStage = PlayerPrefs.GetInt("tutorial");

     
      tuti = PlayerPrefs.GetInt("tutor");
// "trosak" is reset and then rebuilt only from the units loaded below, so it reflects the units
// present now.
PlayerPrefs.SetInt("trosak", 0);

        // Cost for each of the eight unit types, indexed the same way as brodiav and
        // brodoviavioni.
        int[] cenek = new int[] {9000, 5500, 3000, 2000, 2000, 1200, 1000, 500};
        
    

   if (PlayerPrefs.GetInt("parice") < 4000)PlayerPrefs.SetInt("parice", 4000);

 rank = PlayerPrefs.GetInt("rank");
if (rank > 1 && PlayerPrefs.GetInt("kontejner") < 2)ContainerState = 1;

  // limiti needs more than rank entries; rank defaults to 0 when the key is missing.
  limit = limiti[rank];
  trosak = PlayerPrefs.GetInt("trosak");

   for (var unitType = 0; unitType < 8; unitType++) {

       

   // LastShipIndex still holds the previous type here, so ShipCounter restarts at 0 for each new
   // type.
   if (unitType > LastShipIndex){ShipCounter = 0;} 
   for (var i = 0; i < 20; i++) {
   

           LastShipIndex = unitType;

           // A slot counts as occupied only when its stored x is nonzero; a unit saved at exactly
           // x = 0 is not loaded.
           if (PlayerPrefs.GetInt (i.ToString("f0") + brodiav[unitType] + "x") != 0) {

           PlayerPrefs.SetInt("trosak", PlayerPrefs.GetInt("trosak") + cenek[unitType]);
     Transform unit = Instantiate (brodoviavioni[unitType], new Vector3(PlayerPrefs.GetInt(i.ToString("f0") + brodiav[unitType] + "x"),  brodoviavioni[unitType].position.y, PlayerPrefs.GetInt(i.ToString("f0") + brodiav[unitType] + "z")),  brodoviavioni[unitType].rotation);
     // Stored coordinates are integers scaled by 100, so a saved 1250 becomes x = 12.5; y is then
     // forced to 0.
     unit.position = new Vector3(unit.position.x/ 100, 0 , unit.position.z/100);
     // The instance is named with its compacted index, which matches the keys rewritten just
     // below.
     unit.name = ShipCounter.ToString("f0") + brodiav[unitType];

     var brod = GameObject.Find(brodiav[unitType]);
     // Notifies the object named after the unit type once for each unit loaded.
     brod.SendMessage("dod");
        


     // Compaction: occupied slots move down to consecutive indices. If slots 0 and 3 are used,
     // slot 3's keys are copied to 1 and the old keys are deleted.
     PlayerPrefs.SetInt(ShipCounter.ToString("f0") + brodiav[unitType] + "x", PlayerPrefs.GetInt(i.ToString("f0") + brodiav[unitType] + "x"));
     PlayerPrefs.SetInt(ShipCounter.ToString("f0") + brodiav[unitType] + "z", PlayerPrefs.GetInt(i.ToString("f0") + brodiav[unitType] + "z"));

        if (i != ShipCounter){ 
        PlayerPrefs.DeleteKey(i.ToString("f0") + brodiav[unitType] + "x");
        PlayerPrefs.DeleteKey(i.ToString("f0") + brodiav[unitType] + "z");}
       ShipCounter ++;
   
   }
 

 }
 

   }
    
yield return new WaitForSeconds(1);

IsLoaded = 1;
// NetworkMode becomes 1 when offline; the NEXT button appears only when it is 2.
if(Application.internetReachability == NetworkReachability.NotReachable)NetworkMode = 1;

yield return new WaitForSeconds(5);

UpgradeReady = 1;

 }

public void Update () {

// The hand hint appears only after 14 seconds and only while nothing has been spent.
if(tims + 14 >= Time.time || PlayerPrefs.GetInt("trosak") != 0)HandObject.active = false;
     else  HandObject.active = true;

 if(PlayerPrefs.GetInt("trosak") > 0)HandObject.active = false;


// Ends the kontejner overlay 4 seconds after start.
if(timi + 4 < Time.time)ContainerState = 0;

// When coins are within 500 of the limit, ToggleState flips every ToggleInterval seconds to blink
// the upgrade hint. The coins are read again each frame, after Start's top-up and any reward.
pare = PlayerPrefs.GetInt("parice");
if (TutorialStage > 0 && pare > limit - 500){
     // Trace: if the interval has elapsed and ToggleState is 1, titi is reset and the state goes
     // to 0, so the second test then fails. If the state is 0, the second test sets titi and the
     // state goes to 1.
     if (titi + ToggleInterval < Time.time){if (ToggleState == 1) titi = Time.time; ToggleState = 0;}
      if (titi + ToggleInterval < Time.time && ToggleState == 0){titi = Time.time; ToggleState = 1;}}

      if(PlayerPrefs.GetInt("trosak") > 0) Destroy(HandDestroyObject);


      // Each counter key is compared with its copy that has a "1" suffix. When the counter grows,
      // the copy catches up and the reward is paid once, so a jump of 2 still pays only once.
      if(PlayerPrefs.GetInt("jedan") > PlayerPrefs.GetInt("jedan1")){PlayerPrefs.SetInt("jedan1", PlayerPrefs.GetInt("jedan"));
            PlayerPrefs.SetInt("parice", PlayerPrefs.GetInt("parice") + 50000);}
      if(PlayerPrefs.GetInt("dva") > PlayerPrefs.GetInt("dva1")){PlayerPrefs.SetInt("dva1", PlayerPrefs.GetInt("dva"));
           PlayerPrefs.SetInt("dijamant", PlayerPrefs.GetInt("dijamant") + 10);
            PlayerPrefs.SetInt("parice", PlayerPrefs.GetInt("parice") + 30000);}
      if(PlayerPrefs.GetInt("tri") > PlayerPrefs.GetInt("tri1")){PlayerPrefs.SetInt("tri1", PlayerPrefs.GetInt("tri"));
          PlayerPrefs.SetInt("dijamant", PlayerPrefs.GetInt("dijamant") + 22);
            PlayerPrefs.SetInt("parice", PlayerPrefs.GetInt("parice") + 70000);}
      if(PlayerPrefs.GetInt("cetiri") > PlayerPrefs.GetInt("cetiri1")){PlayerPrefs.SetInt("cetiri1", PlayerPrefs.GetInt("cetiri"));
            PlayerPrefs.SetInt("dijamant", PlayerPrefs.GetInt("dijamant") + 60);
            PlayerPrefs.SetInt("parice", PlayerPrefs.GetInt("parice") + 170000);}
      if(PlayerPrefs.GetInt("pet") > PlayerPrefs.GetInt("pet1")){PlayerPrefs.SetInt("pet1", PlayerPrefs.GetInt("pet"));
            PlayerPrefs.SetInt("dijamant", PlayerPrefs.GetInt("dijamant") + 140);
            PlayerPrefs.SetInt("parice", PlayerPrefs.GetInt("parice") + 400000);}
      if(PlayerPrefs.GetInt("sest") > PlayerPrefs.GetInt("sest1")){PlayerPrefs.SetInt("sest1", PlayerPrefs.GetInt("sest"));
            PlayerPrefs.SetInt("dijamant", PlayerPrefs.GetInt("dijamant") + 300);
            PlayerPrefs.SetInt("parice", PlayerPrefs.GetInt("parice") + 900000);}
      if(PlayerPrefs.GetInt("sedam") > PlayerPrefs.GetInt("sedam1")){PlayerPrefs.SetInt("sedam1", PlayerPrefs.GetInt("sedam"));
           PlayerPrefs.SetInt("dijamant", PlayerPrefs.GetInt("dijamant") + 700);
            PlayerPrefs.SetInt("parice", PlayerPrefs.GetInt("parice") + 2000000);}




}

public IEnumerator BlinkRoutine(){

yield return new WaitForSeconds(0.5f);

// Blink cycle: OnGUI draws the green bar while blink is not 2 and starts this routine when blink
// is not 1. The bar hides at 0.5 seconds, and after 1 second blink returns to 0 and the cycle
// restarts.
blink = 2;

yield return new WaitForSeconds(0.5f);

blink = 0;
}
public void OnGUI() {

if (NetworkMode != 2)GUI.DrawTexture(new Rect( 0 , Screen.height/3 , Screen.width, Screen.height/12),texsingle);

// The upgrade banner can appear only before UpgradeReady is set, that is during roughly the first
// 6 seconds.
if (UpgradeReady == 0 && ToggleState == 1 && limit - 500 > PlayerPrefs.GetInt("trosak")) GUI.DrawTexture(new Rect(0, Screen.height/30 , Screen.width, Screen.height/8),upgrade);

if (ContainerState == 1)GUI.DrawTexture(new Rect(0, 0 , Screen.width, Screen.height),kontejner);

 GUI.skin = skin;    
 skin.button.fontSize = Screen.height / 16;
skin.label.fontSize = Screen.height / 18;

if (limit - PlayerPrefs.GetInt("trosak") >= 500 && blink != 2)
{GUI.DrawTexture(new Rect(Screen.width/2.5f, Screen.height/30 , Screen.height/1.4f, Screen.height/44),green);
if (blink != 1)StartCoroutine(BlinkRoutine());
blink = 1;
}

// Rank is shown plus one, and the limit figure is the remaining budget, limit − trosak.
GUI.Label(new Rect( Screen.width/20 + Screen.height/7  , Screen.height/139 , Screen.width, Screen.height), PlayerPrefs.GetInt("parice").ToString("f0") + "   RANK: " +(rank + 1).ToString("f0") + "   Limit: "+(limit - PlayerPrefs.GetInt("trosak")).ToString("f0"));
GUI.DrawTexture(new Rect(Screen.width/20 + 0* Screen.height/7 , Screen.height/139 ,  Screen.height/10, Screen.height/ 10),novcic);

// Leaving the screen requires loading to have finished and at least one unit to be present.
if (IsLoaded == 1 && PlayerPrefs.GetInt("trosak") > 0){
if (NetworkMode == 2 && GUI.Button(new Rect(4 * Screen.width/5 , 7 * Screen.height/8 ,  Screen.width/6, Screen.height/ 9), "NEXT"))       {
       
      Network.Disconnect(200);
      Application.LoadLevel("loader1");
      Handheld.StartActivityIndicator();

}


if (NetworkMode != 2 && GUI.Button(new Rect(4 * Screen.width/5 , 7 * Screen.height/8 ,  Screen.width/6, Screen.height/ 9), "SINGLE"))       {
       
      Application.LoadLevel("ww4singlsingl");
    PlayerPrefs.SetInt("singl", 1);
      PlayerPrefs.SetInt("avion", 0);
      Handheld.StartActivityIndicator();

}
}

// The map button is shown only while obj3d is inactive. Pressing it swaps to obj3d, disables camg
// and records "mapa3d" so the pointer hint below stops.
if (!obj3d.active){


if (GUI.Button(new Rect(9 * Screen.width/10 , Screen.height/20  ,  Screen.height/10, Screen.height/ 10), ""))       {
 
      obj3d.active = true;
      camg.active = false;
     PlayerPrefs.SetInt("mapa3d", 1);
    
      
      }

      GUI.DrawTexture(new Rect(9 * Screen.width/10 , Screen.height/20 , Screen.height/10, Screen.height/ 10), Map3DButtonTexture);


// The pointer hint blinks with ToggleState once spending exceeds 1700 and the 3D map has never
// been opened.
if (PlayerPrefs.GetInt("trosak") > 1700 && PlayerPrefs.GetInt("mapa3d") < 1 && ToggleState == 1)GUI.DrawTexture(new Rect(9 * Screen.width/10 - Screen.height/5 , Screen.height/20 + Screen.height/15 , Screen.height/3, Screen.height/3), rukaprst);

}



}
}
