/*
 * Keeps an object's health, takes damage and regenerates it over time. OnDamage ignores hits while
 * input is off, while invincible, for non-positive amounts or once dead. At zero health it
 * destroys the networked object and spawns a damage effect. Enabling the component starts the
 * Regenerate coroutine. Regenerate heals after three quiet seconds and disables the component once
 * full. OnGUI mirrors health into DisplayedHealth.
 */
using UnityEngine;
using System.Collections;

public class Health2 : MonoBehaviour
{
	
	//izmeni za nagradu i novac
	public int score = 50;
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

	
	void Awake(){
		enabled = true;
	}
	public void SetEnableUserInput(bool enableInput) {
		this.getUserInput = enableInput;
	
	}
	
	void Start () {
		
	}
	//Health apply local

	public void OnDamage(float amount) {
		if(getUserInput){
		 if (invincible) 
			return;
		 if (amount <= 0)
			return;
		 if (dead)
			return;
		  health -= amount;
		  // Regeneration waits 3 seconds after this time; a hit turns the script on again after a
		  // recovery, so it regenerates again.
		  lastDamageTime = Time.time;
		  enabled = true;
			 
			if (health<=0){
			
			Network.RemoveRPCs(GetComponent<NetworkView>().viewID);
			Network.Destroy(gameObject);
			
			GameObject ClonedDamageEffect = (GameObject)Network.Instantiate(damagePrefab,transform.position,transform.rotation,1);
			// Health is clamped to 0, dead blocks later hits, and disabling stops regeneration.
			health = 0;
			dead = true;
			enabled = false;
			if (scorchMark) {
			scorchMark.active = true;
			// Sampling a point 100 units below gives the lowest point of the collider bounds; the
			// mark is lifted 0.1 above it and given a random yaw from 0 to 90.
			Vector3 pos = GetComponent<Collider>().ClosestPointOnBounds(transform.position
					- Vector3.up * 100);
			scorchMark.transform.position = pos + Vector3.up * 0.1f;
		   
			float rotation = Random.Range(0f, 90f);
			Vector3 euler = scorchMark.transform.eulerAngles;
			euler.y = rotation;
			scorchMark.transform.eulerAngles = euler;
			}
		
		}
		}
	}

	void OnEnable () {
	  // Every enable starts a new Regenerate, so a hit after a full recovery restarts healing.
	  StartCoroutine(Regenerate());
	}
	public IEnumerator Regenerate () {
	 if (regenerateSpeed <= 0)
		yield break;

	  while (enabled) {

		 // With speed 5, health 90 and max 100, each pass about a second apart adds 5: 95, then
		 // 100, which is clamped and ends the loop.
		 if (Time.time > lastDamageTime + 3) {
			health += regenerateSpeed;
			yield return null;

			if (health >= maxHealth) {
			   health = maxHealth;
			   enabled = false;
			}
		 }

		 yield return new WaitForSeconds (1);
	  }
	}
	
	void OnGUI() 	{
		 if (gSkin)
	   GUI.skin = gSkin;
		// DisplayedHealth keeps its last value while input is off.
		if(getUserInput)
		DisplayedHealth = health;
	 }

}
