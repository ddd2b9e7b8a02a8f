/*
 * A networked player gun whose input, heat and firing are split between OnGUI and Update. OnGUI
 * reads an on-screen button, whose layout depends on the saved vreal setting, plus mouse or Fire2
 * input, and sets firing, the two light objects and FireState. Update runs its firing work only
 * for the locally owned NetworkView: it spawns spread bullets at frequency per second and drains
 * the heat value usijanje. When a forward raycast hits the mask layers, CooldownRoutine
 * network-spawns metak. CanFire, derived from usijanje in Update, is what OnGUI checks before
 * allowing fire.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
[RequireComponent(typeof(PerFrameRaycast))]
public class AutoFire2 : MonoBehaviour {
    public Transform avion;
    public string tekst;
    public GameObject svetl;
    public GameObject svet2;
    public GUISkin gSkin;
    public Vector2 rotationSpeed = new Vector2(50, 25);
    public GameObject bulletPrefab;
    public Transform spawnPoint;
    public float frequency = 10;
    public float coneAngle = 1.5f;
    public bool firing;
    public float damagePerSecond = 20f;
    public float forcePerSecond = 20f;
    public float hitSoundVolume = 0.5f;
    public Transform udar;
    public float usijanje = 100f;
    public int CanFire;
    public GUISkin skin;
    public GameObject muzzleFlashFront;
    public int FireState;
    private float lastFireTime = -1;
    public Texture textur;
    public int Reloading;
    public Texture tabla;
    public Joystick Joystick;
    public LayerMask mask;
    public RaycastHit LastHit;

    public GameObject[] NPlayers;
    public GameObject[] NPlayer;
    public NetworkViewID viewI;
    public float amount = 0.1f;
    public Transform metak;
    public int ExpertMode = 1;
    public int vreal;
    public void Awake() {
        muzzleFlashFront.active = false;
        GetComponent<AudioSource>().volume = 0;
        if (spawnPoint == null) {
            spawnPoint = transform;
        }
    }
    public void Start() {
        vreal = PlayerPrefs.GetInt("vreal");
        Joystick =(Joystick) FindObjectOfType(typeof(Joystick));
        // Integer arithmetic before the float assignment: level 1 gives 25 and level 7 gives 300.
        // Level 2 gives 25 + 275 / 6 = 25 + 45 = 70, with the fraction truncated.
        damagePerSecond = 25 + 275 * (PlayerPrefs.GetInt("GUNDAMAGE") - 1) / 6;
        // Any saved value other than 0, including a missing key read as 0 only if absent, sets
        // ExpertMode to 1.
        if (PlayerPrefs.GetInt("expert") == 0) ExpertMode = 0; else ExpertMode = 1;
    }
    public void Update () {
	    // Non-owners keep a zero direction; the raycast using it only runs for the owner.
	    var v3Fwd = Vector3.zero;
	    if (GetComponent<NetworkView>().isMine) v3Fwd = transform.TransformDirection(Vector3.forward);
	    usijanje = Mathf.Lerp(usijanje, 100, Time.deltaTime / 10);
	    // Hysteresis: dropping below 15 sets CanFire to 1, which blocks firing in OnGUI. Fire is
	    // only allowed again once usijanje climbs back above 90.
	    if (usijanje < 15)
	        CanFire = 1;
	    if (usijanje > 90)
	        CanFire = 0;
	    if (GetComponent<NetworkView>().isMine && firing)
	    {
	            usijanje = Mathf.Lerp(usijanje, 0, Time.deltaTime / 3);
                // OnGUI sets FireState to 1 on the first frame of a press. The volume is raised
                // once here and FireState moves to 2, so this does not repeat until a release
                // resets it to 0.
                if (FireState == 1)
                {
                    GetComponent<AudioSource>().volume = 1;
                    FireState = 2;
                }
                if (Time.time > lastFireTime + 1 / frequency)
                {
                    Quaternion quat = Quaternion.Euler(Random.Range(-coneAngle, coneAngle), Random.Range(-coneAngle, coneAngle), 0);
                    // Bullets are spawned only locally through Spawner; this class applies no
                    // damage itself.
                    GameObject bullet = Spawner.Spawn(bulletPrefab, spawnPoint.position, spawnPoint.rotation * quat) as GameObject;
                    lastFireTime = Time.time;
                }
	            // StartCoroutine runs CooldownRoutine up to its first yield immediately, spawning
	            // metak. Reloading is then set to 1, so at most one metak spawns per 0.5 seconds
	            // while the ray keeps hitting within 5077 units.
	            if (Reloading == 0)
	            {
	                if (Physics.Raycast(transform.position, v3Fwd, out LastHit, 5077f, mask.value))
	                {
                        StartCoroutine(CooldownRoutine());
	                    Reloading = 1;
	                }
	            }

      
	    }
	}
    public IEnumerator CooldownRoutine()
    
    {
        if (GetComponent<NetworkView>().isMine)
        {
            var tr = Network.Instantiate(metak, transform.position, transform.rotation, 3) as Transform;
            // The networked projectile is named after avion.
            tr.name = avion.name;
            yield return new WaitForSeconds(0.5f);
            Reloading = 0;
        }
    }
    public void OnStartFire() {
        // Ignored while time is paused with timeScale 0.
        if (Time.timeScale == 0) return;
        firing = true;
        muzzleFlashFront.active = true;
        GetComponent<AudioSource>().volume = 1;
    }
    public void OnStopFire() {
        firing = false;
        muzzleFlashFront.active = false;
        GetComponent<AudioSource>().Stop();
    }

    public  void OnGUI()
    {
        GUI.skin = gSkin;
        if (vreal == 1)
        {
            // && binds tighter than ||, so the condition is (button on the right half of the
            // screen AND Android) OR Fire2 OR (left mouse AND Windows editor).
            if (GUI.RepeatButton(new Rect(Screen.width / 2, 0, Screen.width / 2, Screen.height), "", "prazna") && Application.platform == RuntimePlatform.Android || Input.GetButton("Fire2") || Input.GetMouseButton(0) && Application.platform == RuntimePlatform.WindowsEditor)
            {
                // CanFire 0 means heat allows fire; 1 forces everything off and mutes the audio.
                if (CanFire == 0)
                {
                    svetl.active = true;
                    svet2.active = true;
                    firing = true;
                    if (FireState == 0) FireState = 1;
                }
                else
                {
                    svetl.active = false;
                    svet2.active = false;
                    firing = false;
                    FireState = 0;
                    GetComponent<AudioSource>().volume = 0;
                }
            }
            else
            {
                // Releasing resets FireState to 0 so the next press raises the volume again in
                // Update.
                svetl.active = false;
                svet2.active = false;
                firing = false;
                FireState = 0;
                GetComponent<AudioSource>().volume = 0;
            }
        }
        if (vreal == 0)
        {
            // A square button of side Screen.height / 5 whose corner sits at 80% of the screen
            // width and height.
            if (GUI.RepeatButton(new Rect(8 * Screen.width / 10, 8 * Screen.height / 10, Screen.height / 5, Screen.height / 5), "") || Input.GetMouseButton(0) && Application.platform == RuntimePlatform.WindowsEditor)
            {
                if (vreal == 0)
                {
                    if (CanFire == 0)
                    {
                        svetl.active = true;
                        svet2.active = true;
                        firing = true;
                        if (FireState == 0) FireState = 1;
                    }
                    else
                    {
                        svetl.active = false;
                        svet2.active = false;
                        firing = false;
                        FireState = 0;
                        GetComponent<AudioSource>().volume = 0;
                    }
                }
            }
            else
            {
                svetl.active = false;
                svet2.active = false;
                firing = false;
                FireState = 0;
                GetComponent<AudioSource>().volume = 0;
            }
        }
    }
}
