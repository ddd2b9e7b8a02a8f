/*
 * Steers the object on Android from device tilt, touch-drag values read from okrettopa1, and the
 * analog stick when "vreal" is 1. Accelerometer z, measured against a baseline taken at start,
 * drives pitch; x drives bank and yaw. Pitch beyond a threshold triggers a continuous loop
 * manoeuvre. The optional gyroscope adds extra yaw, and tilt strength sets the AudioSource pitch.
 * Start derives turn and pitch strength from "CONTROLES" and, after 3 seconds, activates radra and
 * avio and enables the gyroscope. getUserInput gates all per-frame steering.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class okret : MonoBehaviour {
    
   
    
    public float speed = 440;
    public float gore = 1700;
    public Transform TargetTransform;
    
    public float damping = 6.0f;
    public float HorizontalSensitivity = 12.0f;
    
    private int pitchDirection;
    private int rollDirection;
    
    public int ActiveFlag;
    
    public GameObject radra;
    public GameObject avio;

    public string TargetTag;

    public int inv = 1;
    
    
    public int vreal;
    public float vgor;
   public float AccelZ = 0.0f;
   public float BaseAccelZ;
   public float PitchMinLimit = -1.0f;
   public float PitchMaxLimit = -1.0f;
   public float AccelZOffset;
   public int GravityState;
   public float cvreal;
   public int MovementStarted;
   public float PitchError;
   public float RollInput;
   public int GyroState;
   public float girka;
   public float girky;
   public float giry = 10.0f;

   public int girplus;

      public float tims;

       public float VerticalInput;
       public float HorizontalInput;

       public float ExtraRotation;

      public float tapx;
      public float tapy;

      public int loop = 0;

public Quaternion currentHealth;

    public bool getUserInput = true;

    public void SetEnableUserInput( bool enableInput )
    {
			getUserInput = enableInput;
    }
    


public void Awake () {
   
}

public IEnumerator Start () {
     PlayerPrefs.SetInt("tutorial", 2);
vreal = PlayerPrefs.GetInt("vreal");

if (vreal == 0)BaseAccelZ = -0.5f;
 // Pitch is measured against the device's z acceleration at start, which is floored at −0.9.
 BaseAccelZ = Input.acceleration.z;
 if (BaseAccelZ < -0.9f)BaseAccelZ = -0.9f;

 // Integer arithmetic: CONTROLES 1 gives gore 1400 and speed 280; 4 gives 1600 and 370; 7 gives
 // 1800 and 460; an unset value of 0 gives 1334 and 250.
 gore = 1400 + 400 * (PlayerPrefs.GetInt("CONTROLES") - 1) /6;
 speed = 280 + 180 * (PlayerPrefs.GetInt("CONTROLES") - 1) /6;

        
yield return new WaitForSeconds(3);
      radra.active = true;
      avio.active = true;
      

      if (SystemInfo.supportsGyroscope){
      GyroState = 5;
       girka = 0;
       

      Input.gyro.enabled = true;
     
       tims = Time.time;}
}
    
public void Update ()
{
   currentHealth = transform.rotation;

    if(getUserInput){

    if (Application.platform == RuntimePlatform.Android)
    {
tapx = GetComponent<okrettopa1>().camRotation.x;
tapy= GetComponent<okrettopa1>().camRotation.y;
    if (vreal == 1)
    {

    var stickX = Input.GetAxis("Horizontal");
    var stickY = Input.GetAxis("Vertical");
    // Stick input is eased toward its raw value at rate 2·deltaTime instead of being applied at
    // once.
    VerticalInput = Mathf.Lerp(VerticalInput, stickY, 2* Time.deltaTime);
    HorizontalInput = Mathf.Lerp(HorizontalInput, stickX, 2 * Time.deltaTime);
   
    
    
    
    if (HorizontalInput != 0 || VerticalInput != 0) if (MovementStarted == 0) MovementStarted = 1;
    }
    else{
    HorizontalInput = 0;
    VerticalInput = 0;
    }
    


    AccelZ = Input.acceleration.z;
    
    
    
    
    // A positive PitchError makes pitchDirection −1. Its square is capped at 0.048, so the target
    // pitch never exceeds gore · 0.048, which is 67.2 degrees at gore 1400.
    PitchError = -BaseAccelZ + AccelZ + VerticalInput/2.5f + tapy;
    var turn = Input.acceleration.x + HorizontalInput/ 2.5f + tapx;
   

    if(PitchError <= 0){pitchDirection = 1;}else{pitchDirection = -1;}
   


    var pitchSquared = PitchError * PitchError;
    if (pitchSquared > 0.048f)pitchSquared = 0.048f;
    
    
    RollInput = -turn ;

    if(RollInput <= 0){rollDirection = -1;}else{rollDirection = 1;}
    
    var rollSquared = RollInput * RollInput;
    if (rollSquared > 0.1f)rollSquared = 0.1f;

    
    
    // With "avion" 0 the audio pitch ranges from 0.8 to 0.8 + 0.72 + 1.0 = 2.52; otherwise it
    // ranges from 0.4 to 0.596.
    if (PlayerPrefs.GetInt("avion") == 0) GetComponent<AudioSource>().pitch = 0.8f + pitchSquared * 15 + rollSquared * 10;
    else  GetComponent<AudioSource>().pitch = 0.4f + pitchSquared * 2 + rollSquared;
    
    
    float wantedBank;
    
    if (loop == 0)
    {
       
        
        if (PitchError * inv <= 0.36f){
      // Eases from TargetTransform's angle, not this object's own, toward the target pitch.
      var pitch = Mathf.LerpAngle(TargetTransform.eulerAngles.x,  inv * gore * pitchSquared * pitchDirection , Time.deltaTime*damping);
      var pitchAngles = transform.eulerAngles;
      pitchAngles.x=pitch;
      transform.eulerAngles = pitchAngles;
      }
    wantedBank =170*RollInput;
    
    // Bank target is 170 × RollInput, clamped to ±70 degrees; any RollInput beyond about 0.41 hits
    // the clamp.
    if (wantedBank < -70){wantedBank = -70;}if (wantedBank > 70){wantedBank = 70;}
    var bank = Mathf.LerpAngle(TargetTransform.eulerAngles.z,wantedBank, 2 * Time.deltaTime*damping);
    var bankAngles = transform.eulerAngles;
    bankAngles.z=bank;
    transform.eulerAngles = bankAngles;
     turn *= Time.deltaTime;
    
     // Yaw rate is speed × turn degrees per second, since turn was scaled by deltaTime above.
     transform.Rotate(0,speed * turn, 0);
     }
    
   
    
     

     

      // Above the 0.36 threshold the object pitches 120°/s and rolls 10°/s. Setting loop = 1 skips
      // normal steering on the next frame.
      if (PitchError * inv > 0.36f){transform.Rotate( - 120 * Time.deltaTime ,  0 ,  10 *  Time.deltaTime );
      loop = 1;}

      if (PitchError * inv <= 0.36f){loop = 0;}
      
      
      
     

      if(GyroState == 5 ){
      girka = girka + Input.gyro.rotationRateUnbiased.y ;

      
    
      
      // girka is updated before this test and girky after it, so the test compares |sum + rate|
      // with |sum|. Yaw is added only when this frame's rate pushes further in the direction the
      // sums already point; both sums reset every 3 seconds.
      if (Mathf.Abs(girka) > Mathf.Abs(girky)) transform.Rotate( 0 , Input.gyro.rotationRateUnbiased.y * giry  * Time.deltaTime , 0 );
      girky = girky + Input.gyro.rotationRateUnbiased.y  ;

      if (Time.time > tims + 3){tims = Time.time; girka = 0 ; girky = 0 ;}
        }
      
   

   
    }
}
}

/// <summary>
/// After one second, sets girka to 1, which offsets it from girky until the next 3-second reset.
/// </summary>
public IEnumerator ResetGyroAfterDelay(){

yield return new WaitForSeconds(1);


girka = 1;
}
}
