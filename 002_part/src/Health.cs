/*
 * Tracks the health of a networked aircraft and draws its health bar and a carrier's health bar on
 * the owner's screen. On the owning peer, Start sets starting health from PlayerPrefs, waits, then
 * finds the carrier and reads its brodudar values. Start then broadcasts health through the
 * buffered daj RPC. OnDamager lowers health on the owner and broadcasts the new value the same
 * way. Update mirrors the carrier's health, raises carrier warning levels and destroys the object
 * at zero health. OnGUI draws only after Start sets SpawnStage to 1.
 */
using UnityEngine;
using System.Collections;

public class Health : MonoBehaviour
{
	
	//izmeni za nagradu i novac
	public int score = 50;
	public float zdravlje = 20;
	public int napredak = 1;
	public Transform novac;
	public float maxHealth = 100;
	public float health = 100;
	public float regenerateSpeed;
	public bool invincible;
	public bool dead;
	public Texture2D textur;
	public Texture2D textura;
	public GameObject damagePrefab;
	public Transform staklo;
	public Transform damageEffectTransform;
	public float damageEffectMultiplier = 1;
	public bool damageEffectCentered = true;

	public GameObject aav;

	// A prefab containing the scorch mark projector
	public GameObject scorchMarkPrefab;

	private GameObject scorchMark;
	public string ime;
	public GameObject player;
	private float damage = 1;
	private float lastDamageTime = 0;
	private ParticleEmitter damageEffect;
	private float damageEffectCenterYOffset = 0;
	public GameObject Spawner;

	private float colliderRadiusHeuristic = 1;
	private ThirdPersonStatus playerInf;

	public bool getUserInput = true;
	public float DisplayedHealth = 1;
	public GUISkin gSkin;
	public float umanj = 1.1f;
	
	
	void Awake(){
		enabled = true;
	}
	public void SetEnableUserInput(bool enableInput) {
		this.getUserInput = enableInput;
	
	}
	public GameObject HeroObject;
	public AudioClip pogodak;
	public GameObject SoundObject;
	public GameObject MainCamera;
	public Texture texpoz;
	public Texture HealthBarTexture;
	public Texture texpl;
	public Texture texze;
	public int MaxDistance = 6000;
	public int BarScale = 200;
	public float MaxHealthValue = 120;
	public int avv;
	public float CarrierHealth = 1200;
	public int duznos = 1200;
	public int CarrierBarScale = 1200;
	public int gonos;
	public string CarrierTag = "srbija";
	public Transform Carrier;
	public GameObject DimObject;
	public string brparse;
	public int SpawnStage;
	public float NetworkHealth = 120;
	public GameObject mayday;
	public int WarningLevel;
	public Texture texcr;
	
	IEnumerator Start ()
	{
		// Only the owner's copy sets up health; the other copies receive it through daj.
		if(GetComponent<NetworkView>().isMine)	{
			MainCamera=GameObject.FindGameObjectWithTag("MainCamera");
			if(PlayerPrefs.GetInt("avion")==avv) HealthBarTexture=texpl;
			int planeSlot=PlayerPrefs.GetInt("avprv");
			float[] heltovi=new float[]{125.1f, 130.1f, 90.1f, 140.1f, 150.1f, 130.1f, 170.1f, 180.1f, 150.1f, 190.1f, 200.1f, 210.1f};
			int avka = 0;
			brparse=PlayerPrefs.GetString("brparse");
			if(brparse!=string.Empty){
			// Each model takes two digits in brparse. The pair at 2*planeSlot, minus 10, indexes
			// heltovi, so "13" gives 140.1. Pairs must lie from 10 to 21.
			avka=int.Parse(brparse.Substring(2*planeSlot,2))-10;
			health=heltovi[avka];
			}
			else health=180;
			// Each upgrade level adds 20, so base 140.1 at level 2 gives 180.1; when brparse is
			// empty, avka stays 0 and the key is "health1".
			health+=20*PlayerPrefs.GetInt("health"+(avka+1).ToString("f0"));
			NetworkHealth=health;
			MaxHealthValue=health;
			// A full bar is Screen.width/20 wide: a max of 180.1 gives BarScale 3602, so the bar
			// is 180.1*1920/3602 = 96 pixels on a 1920-wide screen.
			BarScale=(int)(20*MaxHealthValue);
			yield return new WaitForSeconds (1);
			GameObject[] metk=GameObject.FindGameObjectsWithTag(CarrierTag);
			// If several tagged objects are named "metan", the last one found sets the carrier.
			for(int i=0;i<metk.Length;i++)
			if(metk[i].name=="metan"){
			Carrier=metk[i].transform.parent;
			CarrierHealth=Carrier.gameObject.GetComponent<brodudar>().zivot;
			duznos=(int)Carrier.gameObject.GetComponent<brodudar>().MaxHealth;
			CarrierBarScale=20*duznos;
			}
			yield return new WaitForSeconds (1);
			SpawnStage=1;
			HeroObject=GameObject.FindGameObjectWithTag("helt");
			// Buffered, so peers that join later still get this health value.
			yield return new WaitForSeconds(5);
			GetComponent<NetworkView>().RPC("daj",RPCMode.AllBuffered,NetworkHealth,gameObject.name);
			
			}
	}
	
	/// <summary>
	/// Replaces health with the amount rather than subtracting it, and only while getUserInput is
	/// true.
	/// </summary>
	public void OnDamag(float amount) {
		if(getUserInput)
		health=amount;
		}
		//Health apply local
	public void OnDamager(float amount) {
		if(GetComponent<NetworkView>().isMine){
		health-=amount;
		SoundObject.SendMessage("zvuk");
		NetworkHealth=health;
		GetComponent<NetworkView>().RPC("daj",RPCMode.AllBuffered,NetworkHealth,gameObject.name);
		}
		// This runs on every copy, so with a max of 180.1 DimObject turns on below 90.05 wherever
		// health has been synced.
		if(health<MaxHealthValue/2) DimObject.active=true;
	}
	void Update (){
		if(Carrier){
		CarrierHealth=Carrier.gameObject.GetComponent<brodudar>().zivot;
		duznos=(int)Carrier.gameObject.GetComponent<brodudar>().MaxHealth;
		}
		// Each level is reached once. If carrier health drops straight under 25 percent, both
		// steps run in the same frame, and the mayday object is spawned once.
		if((100*CarrierHealth/duznos)<35 && WarningLevel==0) WarningLevel=1;
		if((100*CarrierHealth/duznos)<25 && WarningLevel==1){
		WarningLevel=2;
		GameObject uzviki=Instantiate(mayday,transform.position,transform.rotation);
		uzviki.transform.SetParent(Carrier);
		}
		// From the first warning on, the carrier bar is drawn with texcr.
		if(WarningLevel>0) texze=texcr;
		if(health<=0){
			// Buffered RPCs are removed first so that peers joining later do not replay daj for a
			// destroyed object.
			Network.RemoveRPCs(GetComponent<NetworkView>().viewID);
			Network.Destroy(gameObject);
			// Only the owner's copy spawns the effect, which reaches every peer over the network.
			if(GetComponent<NetworkView>().isMine){
			GameObject ClonedDamageEffect=(GameObject)Network.Instantiate(damagePrefab,transform.position,transform.rotation,1);
			Instantiate(staklo);}
		}
	}
	/// <summary>
	/// While Carrier is set, Update overwrites this value on the next frame.
	/// </summary>
	public void nosac(float rib){
		CarrierHealth = rib;
	}
	void OnGUI ()
	{
		if (gSkin)
			GUI.skin = gSkin;
			if(GetComponent<NetworkView>().isMine && SpawnStage==1){
		Vector3 pozicija = MainCamera.GetComponent<Camera>().WorldToScreenPoint(transform.position);
		if((MainCamera.transform.position-transform.position).magnitude<MaxDistance){
		
		// Screen y from WorldToScreenPoint grows upward, and GUI y grows downward. At height 1080
		// with pozicija.y 540, this gives 1350-540 = 810, which is 270 pixels below the flipped
		// point.
		GUI.DrawTexture (new Rect (pozicija.x,12.5f*Screen.height/10-pozicija.y,MaxHealthValue*Screen.width/BarScale,Screen.height/80),texpoz);
		// The fill uses the same BarScale as the background, so the uncovered background shows the
		// health that is lost.
		GUI.DrawTexture (new Rect (pozicija.x,12.5f*Screen.height/10-pozicija.y,health*Screen.width/BarScale,Screen.height/80),HealthBarTexture);
		// At 12.7 instead of 12.5, the carrier bars sit 0.02 of the screen height lower, about 22
		// pixels at 1080.
		GUI.DrawTexture (new Rect (pozicija.x,12.7f*Screen.height/10-pozicija.y,duznos*Screen.width/CarrierBarScale,Screen.height/80),texpoz);
		GUI.DrawTexture (new Rect (pozicija.x,12.7f*Screen.height/10-pozicija.y,CarrierHealth*Screen.width/CarrierBarScale,Screen.height/80),texze);
		}
		}
	}
	
		[RPC] public void daj(float amount,string ime){
				GameObject brod;
				brod=GameObject.Find(ime);
				// Every peer sets this component's health to the value the owner broadcast.
				GetComponent<Health>().health=amount;
			}
}
