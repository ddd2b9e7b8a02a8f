/*
 * Keeps a networked ship's health, shares it with peers through buffered RPCs and draws its
 * floating health bar. OnDamager subtracts damage, rebroadcasts from the owner, raises warnings
 * under 40% and 20% health, and on the hit that reaches zero spawns wreckage, clears the buffered
 * RPCs and saved positions and destroys brod.
 */
using UnityEngine;

[System.Serializable]
public class brodudar : MonoBehaviour {
	public GameObject MainCameraObject;
	public float razd = 1200;
	public GameObject brod;
	public float zivot = 15;
	public float MaxHealth = 15;
	public int HealthBarLength = 100;
	public Texture textpoz;
	public Texture HealthBarFill;
	public Texture texpl;
	public GameObject brodtone;
	public int MaxDisplayDistance = 10000;
	public int debljina = 1;
	public int AvionTeam;
	public int CarType;
	public int dudu = 25;
	public int ShipNumber = 99;
	public int vreal;
	public string ShipPrefix;
	public GameObject DamageOverlay;
	public GUISkin skin;
	public int DamageLevel;
	public int avion;
	public int botovi;
	
	public virtual void  Start (){
		avion = PlayerPrefs.GetInt("avion");
		botovi = PlayerPrefs.GetInt("botovi");
	// Ships numbered above 99 in single mode gain 100 health per rank, so rank 3 adds 300.
	if(PlayerPrefs.GetInt("singl") == 1 && ShipNumber > 99)
		zivot += 100*PlayerPrefs.GetInt("rank");
		vreal =PlayerPrefs.GetInt("vreal");

	if(ShipNumber > 99)
	 zivot += 200 * PlayerPrefs.GetInt("health" + ShipNumber.ToString("f0"));
	 MaxHealth = zivot;
	 // The full bar is MaxHealth*Screen.width/HealthBarLength, about Screen.width/dudu, a 25th of
	 // the screen, whatever the health.
	 HealthBarLength = (int)(dudu * MaxHealth);
	MainCameraObject = GameObject.FindGameObjectWithTag("MainCamera");
		
		if(PlayerPrefs.GetInt("avion") == AvionTeam)
		HealthBarFill = texpl;
		
		if(GetComponent<NetworkView>().isMine)
		{
		int suffix = Random.Range(0,120);
		// ShipPrefix gains the first letter of brod's name; it names saved position keys cleared
		// on sinking.
		ShipPrefix = brod.name.Substring(0, 1) + ShipPrefix;
		gameObject.name = gameObject.name + suffix.ToString("f0");
		
		// AllBuffered sends the new name and health to every peer, including ones that join later.
		GetComponent<NetworkView>().RPC("NPDamage",
		RPCMode.AllBuffered, gameObject.name );
		
		GetComponent<NetworkView>().RPC("daj",
		RPCMode.AllBuffered, zivot, MaxHealth, HealthBarLength, gameObject.name);
		}
	}
	
	public virtual void  OnDamager ( float damage  ){
		zivot -= damage;
		if(GetComponent<NetworkView>().isMine)
		GetComponent<NetworkView>().RPC("daj",
		RPCMode.AllBuffered, zivot, MaxHealth, HealthBarLength, gameObject.name);
		// Below 40%: 80 of 215 health is 37%, so the overlay shows; only the owner, and with bots
		// only a "srbija" ship, gets the text warning.
		if(DamageOverlay && !(100 * zivot / MaxHealth >= 40) && DamageLevel == 0){
		DamageOverlay.active = true;
			if(GetComponent<NetworkView>().isMine)
			if(botovi == 0 || (botovi == 1 && tag == "srbija")) DamageLevel = 1;
		}
		
		if(GetComponent<NetworkView>().isMine)
		if(DamageOverlay && DamageLevel == 1)
			if(botovi == 0 || (botovi == 1 && tag == "srbija"))
			if(!(100 * zivot / MaxHealth >= 20)){
			DamageOverlay.active = true;
			DamageLevel = 2;
			GetComponent<AudioSource>().Play();
			}
		// Only the hit that takes the ship to zero sinks it, once.
		if(zivot <= 0 && zivot + damage > 0){
			Network.Instantiate(brodtone, transform.position, transform.rotation, 8);
			// Clearing the buffered RPCs keeps later joiners from getting this ship's name and
			// health.
			Network.RemoveRPCs(GetComponent<NetworkView>().viewID);
			Network.Destroy(brod);
			PlayerPrefs.DeleteKey(brod.name + "x");
			PlayerPrefs.DeleteKey(brod.name + "z");
			PlayerPrefs.DeleteKey(ShipPrefix + "x");
			PlayerPrefs.DeleteKey(ShipPrefix + "z");
		}
	}
	
	public virtual void  Update (){ 
	}
	
	public virtual void  OnGUI (){
		if(skin){
		GUI.skin = skin;
		skin.label.fontSize = Screen.height / 18;
		if(DamageLevel == 1)
			GUI.Label(new Rect(Screen.width / 60, Screen.height / 3, Screen.width / 3, Screen.height), "-You are in problem");
		if(DamageLevel == 2){
			GUI.color = Color.red;
			GUI.Label(new Rect(Screen.width / 60, Screen.height / 3, Screen.width / 3, Screen.height), "-You are in big problem");
		}}
		Vector3 screenPos = MainCameraObject.GetComponent<Camera>().WorldToScreenPoint(transform.position);
		Vector3 targetDir = transform.position - MainCameraObject.transform.position;
		float angle = Vector3.Angle(targetDir, MainCameraObject.transform.forward);
		// The bar shows only within 50 degrees of the camera's view and closer than
		// MaxDisplayDistance; in half-screen mode the ship must also be on the left half and
		// within 30 degrees.
		if(!(angle >= 50))
		if(!((MainCameraObject.transform.position - transform.position).magnitude >= MaxDisplayDistance))
		if(vreal == 0 || (vreal == 1 && !(screenPos.x >= Screen.width / 2) && !(angle >= 30))){
		// Screen points count y from the bottom and GUI from the top, hence the flip, lifted by
		// half a tenth of the screen.
		GUI.DrawTexture(new Rect(screenPos.x, 9.5f * Screen.height / 10 - screenPos.y, MaxHealth * Screen.width / HealthBarLength, debljina * Screen.height / 180), textpoz);
		GUI.DrawTexture(new Rect(screenPos.x, 9.5f * Screen.height / 10 - screenPos.y, zivot * Screen.width / HealthBarLength, debljina * Screen.height / 180), HealthBarFill);
		}
	}
	
	[RPC]
	public virtual void NPDamage(string newName)
	{
		gameObject.name = newName;
	}
	
	[RPC]
	public virtual void daj(float health, float ziv1, int duz1, string ime)
	{
		// The call reaches this ship's own view, so it updates this ship whatever its name.
		GameObject ship = gameObject;
		// Every copy, the owner's included, takes the broadcast health values here.
		ship.GetComponent<brodudar>().zivot = health;
		ship.GetComponent<brodudar>().MaxHealth = ziv1;
		ship.GetComponent<brodudar>().HealthBarLength = duz1;
	}
}
