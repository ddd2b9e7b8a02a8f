/*
 * Flies a dive-bombing aircraft that heads for a named target and, on reaching it, damages the
 * player once and switches to a detached camera. When samolet is false it circles instead and
 * homes on the object tagged "zero". Start sets altitude and speed from the level and the saved
 * difficulty. OnDamager and OnCollisionEnter destroy the aircraft and notify the player and the
 * spawner.
 */
using System.Collections;
using UnityEngine;

public class avionstuka : MonoBehaviour
{
public float flySpeed = 50;
public Transform targ;
public int zivot = 10;
public GameObject smokeEffect;
public Transform raspad;
public Transform raspad1;
public Transform player;
public Transform avion;
public float rollAngle = 20;
public int behaviourPhase;
public float damping = 1.2f;
public bool samolet = true;
public bool colider = true;
public int startupDone;
public int reloadReady;
public string targetName = "cilj";
public float altitude = 25;
private int sam;
public GameObject spawn;
public Transform cam;
private int stu;
IEnumerator Start () {
if (Application.loadedLevelName == "stalingrad avion")
altitude = 1500;
// Difficulty below 5 starts the aircraft at 160, otherwise at 230, and Update then eases the speed
// toward 50.
if (PlayerPrefs.GetInt("nivo")<5)
flySpeed = 160;
else 
flySpeed = 230;
spawn = GameObject.Find("spawn");
var altitudeOffset = Random.Range(-50, 50);
var pos =  transform.position;
pos.y = altitude+altitudeOffset;
transform.position = pos;
var headingOffset = Random.Range(-15, 15);
targ = GameObject.Find(targetName).transform;
player = GameObject.FindGameObjectWithTag("Player").transform;
var heading = transform.localEulerAngles.y+headingOffset;
var angles = transform.localEulerAngles;
angles.y = heading;
transform.localEulerAngles = angles;
yield return new WaitForSeconds(20);
startupDone = 1;
}



void Update () {
//object cant overlap other objects//
GameObject[] allObjects = GameObject.FindGameObjectsWithTag("Enemy");
foreach (GameObject thisObject in allObjects) {
    if (thisObject != gameObject) {
        if(thisObject.GetComponent<Collider>())
        Physics.IgnoreCollision(thisObject.transform.GetComponent<Collider>(),GetComponent<Collider>());
    }
}
if (samolet){
flySpeed = Mathf.Lerp(flySpeed, 50, Time.deltaTime*2);
transform.Translate(0,0,flySpeed*Time.deltaTime);
var rot = Quaternion.LookRotation(targ.position - transform.position);
// Steering is three times stronger here and stops within 28 units of the target.
if ((targ.position - transform.position).magnitude>28)
transform.rotation = Quaternion.Slerp(transform.rotation, rot, 3*Time.deltaTime*damping);
if ((targ.position - transform.position).magnitude < 30 && targetName == "cilj")
if (stu == 0){
player.SendMessage("OnDamager", 20);
cam.gameObject.active = true;
cam.parent = null;
Instantiate(raspad1, targ.position - new Vector3(0, 60, 0), transform.rotation);
stu = 1;
}
}else{
transform.Translate(0,0,flySpeed*Time.deltaTime);
var roll = Mathf.Lerp(avion.localEulerAngles.z, -rollAngle, Time.deltaTime);
var modelAngles = avion.localEulerAngles;
modelAngles.z = roll;
avion.localEulerAngles = modelAngles;

transform.Rotate(0, rollAngle * Time.deltaTime, 0);
// Out of the attack, the target is replaced by the "zero"-tagged object. Beyond 1000 the aircraft
// turns back at full damping, and beyond 500 at half damping while reloadReady is 0.
targ = GameObject.FindGameObjectWithTag("zero").transform;
if ((targ.position - transform.position).magnitude > 1000){
var rotz = Quaternion.LookRotation(targ.position - transform.position);
transform.rotation = Quaternion.Slerp(transform.rotation, rotz, Time.deltaTime*damping);}
if ((targ.position - transform.position).magnitude > 500 && reloadReady == 0){
var slowRot = Quaternion.LookRotation(targ.position - transform.position);
transform.rotation = Quaternion.Slerp(transform.rotation, slowRot, Time.deltaTime*damping/2);
}
}
if (behaviourPhase==0){
StartCoroutine(RandomizeRoll());
behaviourPhase = 1;
StartCoroutine(ReloadTimer());}
// After the 20-second startup, being within 200 of the current target sets samolet.
if ((targ.position - transform.position).magnitude <200)
if (startupDone == 1)
samolet = true;
}
IEnumerator ReloadTimer(){
reloadReady = 0;
yield return new WaitForSeconds(3);
reloadReady = 1;
}
void OnDamager (float amount) {
    zivot = (int)(zivot - amount);
	if (zivot <= 18)
	smokeEffect.active = true;
   if( zivot <= 0 ) {
    // Destroy takes effect at the end of the frame, so the debris still spawns at this position.
    Destroy (gameObject);
  Instantiate(raspad, transform.position, transform.rotation);
  player.SendMessage("brojac", 1);
  GameObject.FindGameObjectWithTag("okret").SendMessage("ResetJoystick");
  spawn.SendMessage("pogodak", 1);
   }
}

IEnumerator RandomizeRoll(){
var delay = Random.Range(1f, 8f);
yield return new WaitForSeconds (delay);
behaviourPhase = 0;
// rollAngle ranges from -40 to 40 here, with a new value every 1 to 8 seconds.
rollAngle = Random.Range(-40f, 40f);
}
void OnCollisionEnter() {
if (colider){
    Destroy (gameObject);
  Instantiate(raspad1, transform.position, transform.rotation);
  spawn.SendMessage("pogodak", 1);
  player.SendMessage("brojac", 1);
  }}
}
