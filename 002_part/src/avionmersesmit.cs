/*
 * Flies a networked enemy aircraft. In Update it picks a target, fires when lined up, and either
 * steers toward the target or circles it depending on distance. Start randomizes altitude and
 * heading and shares a new name by RPC, and damage RPCs later use that name to find objects. Flags
 * such as samo, sam, isDiving and behaviourPhase are set in Update and cleared either by distance
 * checks or by the coroutines.
 */
using System.Collections;
using UnityEngine;

public class avionmersesmit : MonoBehaviour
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
public Transform metak;
public GameObject spawn;
public Transform ciljanje;
public int zivoti = 20;
public Transform dimi;


public float angle;
public float maxRange = 200;
public string enemyTag = "srbija";
private int sam;
public int samo;
public int broj;
public GameObject hitEffect;
public Transform udar;
public int damage = 3;
public int magnituda = 1000;
public GameObject cameraObject;
public Texture texpoz;
public Texture healthBarTexture;
public Texture texpl;
public int hideDistance = 6000;
public int barLength =200;
public int currentHealth = 20;
public int magni = 1200;

public int planeIndex;
public Material matcrv;
public Material matpl;
public GameObject radar;
public int killDistance = 600;
public int singl;
public float fireInterval = 0.3f;
public Transform koma;
public int bebe;
public int isDiving;
public int debljina = 1;
public float ranvis = 1;
public string nameKey;
IEnumerator Start () {
singl = PlayerPrefs.GetInt("singl");

if (PlayerPrefs.GetInt("avion") == planeIndex)
{healthBarTexture = texpl;
matcrv = matpl;}

cameraObject = GameObject.FindGameObjectWithTag("MainCamera");
currentHealth = zivot;
spawn = GameObject.Find("klonir");
// The same offset is added to magni, so a plane spawned 200 higher engages from 200 further out.
var altitudeOffset = Random.Range(-350*ranvis, 350*ranvis);
var pos =  transform.position;
pos.y = altitude+altitudeOffset;
transform.position = pos;
magni = (int)(magni + altitudeOffset);
var headingOffset = Random.Range(-15, 15);
nameKey = name.Substring(0,1)+nameKey;
name = "a"+name;
// The RPC is buffered, so peers that join later also get the "a"-prefixed name that DamageByName
// looks up.
GetComponent<NetworkView>().RPC("SetObjectName", RPCMode.AllBuffered, gameObject.name);

var heading = transform.localEulerAngles.y+headingOffset;
var angles = transform.localEulerAngles;
angles.y = heading;
transform.localEulerAngles = angles;

yield return new WaitForSeconds(20);
startupDone = 1;
}



void Update () {
Vector3 fwd = transform.forward;
GameObject[] av = GameObject.FindGameObjectsWithTag("avion");
// The last "avion"-tagged object whose parent has enemyTag becomes the target. In single-player,
// plane 0 instead targets the first enemyTag object at double range.
for (var i = 0; i<av.Length; i++){

if (av[i].transform.parent.tag == enemyTag){
targ = av[i].transform.parent;
magnituda = magni;
}

if (planeIndex == 0 && singl == 1)
{
	targ = GameObject.FindGameObjectWithTag(enemyTag).transform;
	magnituda = magni*2;
}
}
maxRange = magnituda*2;
if (targ){
player = targ;
Vector3 toTarget = targ.position - transform.position;
angle = Vector3.Angle(toTarget, fwd);
// The aircraft fires within 20 degrees and within maxRange, which is twice magnituda. samo blocks
// further shots until ShotCooldown clears it after fireInterval.
if (angle < 20 && samo == 0){
if (toTarget.magnitude <maxRange){
samo = 1;
Network.Instantiate(metak, transform.position, transform.rotation, 6);
StartCoroutine(ShotCooldown());

// Within 2 degrees the shot also deals damage by RPC on every peer, and an impact effect is placed
// where a forward ray lands.
if (angle < 2 && samo == 1){
GetComponent<NetworkView>().RPC("DamageByName", RPCMode.AllBuffered, player.name, damage);
	RaycastHit hit; Physics.Raycast(transform.position, fwd, out hit);
	if (hit.transform){
	Transform impact = Instantiate(udar);
	impact.position = hit.point;
}
}
}
}

transform.Translate(0,0,flySpeed*Time.deltaTime);
}

if (targ){
if (!((targ.position - transform.position).magnitude <= 3*magnituda/2))
isDiving = 0;
}
if (targ)
if ((targ.position - transform.position).magnitude > magnituda || sam==1 ){
if (isDiving == 0){
var rot = Quaternion.LookRotation((targ.position - transform.position));
transform.rotation = Quaternion.Slerp(transform.rotation, rot, Time.deltaTime*damping);
sam = 1;
}
}
if (targ)
if ((targ.position - transform.position).magnitude < magnituda/2){
if (isDiving == 0)
isDiving = 1;
var angles = transform.localEulerAngles;
angles.x = 0;
transform.localEulerAngles = angles;
sam = 0;
var roll = Mathf.Lerp(avion.localEulerAngles.z, -rollAngle, Time.deltaTime);
var modelAngles = avion.localEulerAngles;
modelAngles.z = roll;
avion.localEulerAngles = modelAngles;

transform.Rotate(0, rollAngle * Time.deltaTime, 0);
}

// RandomizeRoll resets behaviourPhase after 1 to 14 seconds with a new rollAngle, which restarts
// this cycle and ReloadTimer.
if (behaviourPhase==0){
StartCoroutine(RandomizeRoll());
behaviourPhase = 1;
StartCoroutine(ReloadTimer());}



}
IEnumerator ReloadTimer(){
reloadReady = 0;
yield return new WaitForSeconds(5);
reloadReady = 1;
}
IEnumerator ShotCooldown(){
yield return new WaitForSeconds(fireInterval);
samo = 0;
}

void OnDamager(float amount) {
	zivot = (int)(zivot - amount);
	if (zivot <= 48)
	smokeEffect.active = true;
   if( zivot <= 0 ) {
	  Instantiate(raspad, transform.position, transform.rotation);
	 // Buffered RPCs are removed so they are not replayed to later joiners, and the saved position
	 // keys are then cleared.
	 Network.RemoveRPCs(GetComponent<NetworkView>().viewID);
   Network.Destroy(gameObject);
  Destroy(this.gameObject);
  PlayerPrefs.DeleteKey(nameKey+"x");
  PlayerPrefs.DeleteKey(nameKey+"z");
   }
}
[RPC]
void SetObjectName(string newName){
    gameObject.name = newName;
}
[RPC]
void DamageByName(string objectName, int dem){
GameObject target = GameObject.Find(objectName);
// A call that arrives after the target is gone finds nothing to damage.
if (target) target.SendMessage("OnDamager", dem);
}
void demig(){
Destroy (gameObject);
  Instantiate(raspad, transform.position, transform.rotation);
}

IEnumerator RandomizeRoll(){
var delay = Random.Range(1f, 14f);
yield return new WaitForSeconds (delay);
behaviourPhase = 0;
rollAngle = Random.Range(-10f, 10f);
}
void OnCollisionEnter() {
if (colider){
	Network.RemoveRPCs(GetComponent<NetworkView>().viewID);
    Network.Destroy(gameObject);
 
  		PlayerPrefs.DeleteKey(nameKey+"x");
  PlayerPrefs.DeleteKey(nameKey+"z");
  // Unlike a kill by damage, a crash also reports one hit to the "klonir" object.
  spawn.SendMessage("pogodak", 1);
 
  Instantiate(raspad, transform.position, transform.rotation);
  }
  }
  
  void OnGUI(){
Vector3 pos = cameraObject.GetComponent<Camera>().WorldToScreenPoint(transform.position);
Vector3 fromCamera = transform.position - cameraObject.transform.position;
float viewAngle = Vector3.Angle(fromCamera, cameraObject.transform.forward);
// The bar is drawn only within 50 degrees of view and within hideDistance. Widths use integer
// division: 20 health on a 1920-pixel screen with barLength 200 gives 192 pixels, with texpoz
// showing the starting health behind the current health.
if (viewAngle < 50)
if ((cameraObject.transform.position - transform.position).magnitude < hideDistance){
// Subtracting pos.y from 95 percent of the screen height converts to GUI coordinates and raises
// the bar above the aircraft.
GUI.DrawTexture(new Rect(pos.x,9.5f*Screen.height/10-pos.y,currentHealth*Screen.width/barLength,debljina*Screen.height/180), texpoz );
GUI.DrawTexture(new Rect(pos.x,9.5f*Screen.height/10-pos.y,zivot*Screen.width/barLength,debljina*Screen.height/180), healthBarTexture );
}}
}
