/*
 * Draws a full-screen overlay holding a horizontally scrolled row of pack tiles taken from mesta.
 * Tapping a tile above index 0 stores its index under the PlayerPrefs key "pack", hides this
 * object, activates PurchaseReceiver, sends it "kupiti" and reactivates main. Tile 0 instead sends
 * "HandleOnRewardedVideoLoaded" to video. The "X" button hides the overlay and restores main. main
 * is forced inactive every frame the overlay draws and comes back only through these exits.
 * DoMyWindow is a window callback that lays out four fixed pack buttons (packs 1 to 4) and uses
 * the same hand-off.
 */
using UnityEngine;

[System.Serializable]
public class kupiovin : MonoBehaviour
{
    public Rect windowRect;
    public GUISkin skin;
    public int PurchaseChoice;
    public Texture texmala;
    public Texture texsred;
    public Texture texvel;
    public Texture texeks;
    public GameObject PurchaseReceiver;
    public GameObject kups;
    public GameObject TertiaryPurchaseObject;
    public GameObject main;
    public GameObject contr;

    public Texture poluprovidna;

    public Vector2 scrollPosition;
    public float SwipeDelta;
    public Texture[] mesta;

    public float ScrollVelocity;

    public GameObject video;



    public void Awake(){
        // Centred window with a 1/12-width margin on each side, covering the middle half of the
        // height; a 1200x800 screen gives (100, 200, 1000, 400).
        windowRect = new Rect(Screen.width/12, 1* Screen.height/4 , 10 * Screen.width/12, 2 * Screen.height/4);
         main.active = false;


    }

   /// <summary>
   /// Handler for the "kupiti" message, which this class also sends to PurchaseReceiver; it only
   /// records PurchaseChoice = 1.
   /// </summary>
   public void kupiti(){
        PurchaseChoice = 1;


    }

/// <summary>
/// A horizontal drag sets the scroll speed directly, doubled and inverted so content follows the
/// finger; a finger held still stops it, and once the touch ends the speed decays toward zero
/// each frame.
/// </summary>
public void Update () {
      
          if (Input.touchCount > 0) {
              var touch = Input.touches[0];
            
              if(touch.phase == TouchPhase.Moved)
              {
                  SwipeDelta = -2 * touch.deltaPosition.x;
                   ScrollVelocity = SwipeDelta;
              }
              if(touch.phase == TouchPhase.Stationary) ScrollVelocity = 0;
              }
              else
              {
                  ScrollVelocity = Mathf.Lerp(ScrollVelocity, 0, Time.deltaTime);
              }
              
        // Velocity is added in pixels per frame, so the drift after release depends on frame rate
        // as well as on the Lerp decay.
        scrollPosition.x += ScrollVelocity;
        
    }

public void OnGUI()
{
  
  // Repeated every GUI pass so main stays hidden for as long as the overlay is active.
  main.active = false;
  GUI.skin = skin;

 GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), poluprovidna);


   for (var i = 0; i < mesta.Length; i++)
    {
      // Each iteration opens and closes its own scroll view over the same rect and the same
      // scrollPosition, so every tile moves by one shared offset. The content rect starts at 0.63
      // × screen height and is 4.5 × height wide.
      scrollPosition = GUI.BeginScrollView(new Rect(1* Screen.width/50, Screen.height/6, 48 * Screen.width/50, 2 * Screen.height/3), scrollPosition,  new Rect(0.63f * Screen.height, 0, 4.5f * Screen.height, (Screen.height / 3)));

              
              
              
              // Tile i sits at w/20 + i·h/1.8 with side h/2.3; at h = 720 tiles are 400 pixels
              // apart and about 313 pixels square.
              if (GUI.Button(new Rect(Screen.width/20 +i * Screen.height/1.8f, Screen.height/5.5f ,  Screen.height/2.3f, Screen.height/ 2.3f), ""))       {
                 
                 
                  if (i > 0){
                 // "pack" is written before PurchaseReceiver is activated and sent "kupiti", so
                 // the receiver can read the chosen pack when the message arrives.
                 PlayerPrefs.SetInt("pack", i);
                  this.gameObject.active = false;
                  PurchaseReceiver.active = true;
                  PurchaseReceiver.SendMessage("kupiti");
                  main.active = true;}
                 if (i == 0){
                     video.SendMessage("HandleOnRewardedVideoLoaded");
      
                 }
              
      }

                 
             
         // The texture is drawn after its empty-labelled button, so the image covers the button
         // area.
         GUI.DrawTexture(new Rect(Screen.width/20 + i * Screen.height/1.8f, Screen.height/5.5f ,  Screen.height/2.3f, Screen.height/ 2.3f), mesta[i]);

        GUI.EndScrollView();

   }

 

 // Square close button h/9 wide, placed one h/8 in from the right edge.
 if(GUI.Button(new Rect(Screen.width - Screen.height/8, Screen.height/55.5f ,  Screen.height/9, Screen.height/ 9), "X"))       {
                 
              
              this.gameObject.active = false;
              main.active = true;
      
 
      }

}
  

    public void DoMyWindow(int windowID) {
        GUI.BringWindowToFront (0);
        
        // Larger fonts (height/8) are used for the close button; they are lowered to height/12
        // before the pack buttons are drawn.
        skin.button.fontSize = (int)(windowRect.height / 8);
        skin.label.fontSize = (int)(windowRect.height / 8);
        
          

      
       

           if(GUI.Button(new Rect(windowRect.width - windowRect.height/6, 1* windowRect.height/150 ,  windowRect.height/6, windowRect.height/ 6), "X"))       {
                 
              
              this.gameObject.active = false;
              main.active = true;
      
 
      }

             skin.label.fontSize = (int)(windowRect.height / 12);
        skin.button.fontSize = (int)(windowRect.height / 12);

       // Four tiles, each height/2 wide, take 2·height in total; the width left over is split into
       // five equal gaps. With width 1000 and height 400: tiles total 800 and xx = 40, so tile 2
       // starts at 2·40 + 200 = 280.
       var xx = (windowRect.width - 4 * windowRect.height /2) / 5;

           if(GUI.Button(new Rect(xx, 1.5f * windowRect.height/7 ,  windowRect.height/2, windowRect.height/ 2), ""))       {
                 
              // Pack numbers 1 to 4 go left to right, matching texmala, texsred, texvel and
              // texeks.
              PlayerPrefs.SetInt("pack", 1);
              this.gameObject.active = false;
              PurchaseReceiver.active = true;
              PurchaseReceiver.SendMessage("kupiti");
              main.active = true;
             
      }

                 GUI.DrawTexture(new Rect(xx, 1.5f * windowRect.height/7 ,  windowRect.height/2, windowRect.height/ 2), texmala);

           if(GUI.Button(new Rect(2* xx + 2 * windowRect.height/4, 1.5f * windowRect.height/7 ,  windowRect.height/2, windowRect.height/ 2), ""))       {
                 
              PlayerPrefs.SetInt("pack", 2);
              this.gameObject.active = false;
              PurchaseReceiver.active = true;
              PurchaseReceiver.SendMessage("kupiti");
              main.active = true;
             
      }

                GUI.DrawTexture(new Rect(2* xx + 2 * windowRect.height/4, 1.5f * windowRect.height/7 ,  windowRect.height/2, windowRect.height/ 2), texsred);

           if(GUI.Button(new Rect(3* xx + 4 * windowRect.height/4, 1.5f * windowRect.height/7 ,  1 * windowRect.height/2, windowRect.height/ 2), ""))       {
                 
              PlayerPrefs.SetInt("pack", 3);
              this.gameObject.active = false;
              PurchaseReceiver.active = true;
              PurchaseReceiver.SendMessage("kupiti");
              main.active = true;
             
      }
      
               GUI.DrawTexture(new Rect(3* xx + 4 * windowRect.height/4, 1.5f * windowRect.height/7 ,  windowRect.height/2, windowRect.height/ 2), texvel);

           if(GUI.Button(new Rect(4* xx + 6 * windowRect.height/4, 1.5f * windowRect.height/7 ,  1 * windowRect.height/2, windowRect.height/ 2), ""))       {
                 
              PlayerPrefs.SetInt("pack", 4);
              this.gameObject.active = false;
              PurchaseReceiver.active = true;
              PurchaseReceiver.SendMessage("kupiti");
              main.active = true;
             
      }
      
                 GUI.DrawTexture(new Rect( 4* xx + 6 * windowRect.height/4, 1.5f * windowRect.height/7 ,  windowRect.height/2, windowRect.height/ 2), texeks);


      
}
}
