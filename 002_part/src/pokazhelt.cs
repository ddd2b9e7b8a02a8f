/*
 * Reads this object's Health each frame and spawns the voicen alert when a nearby enemy is behind
 * it and pointing at it. It also draws a two-layer health bar over remote copies that lie in front
 * of the main camera.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class pokazhelt : MonoBehaviour {
public GameObject MainCameraObject;

	public Texture texpoz;
	public Texture HealthTexture;
	public Texture texpl;
	public int PlayerPlaneIndex;
	public int CurrentHealth;
	public float health = 20.0f;
	public int MaxHealthScale=2000;
	public int MaxDistance=15000;
public string EnemyTag="amerika";
public int dalj=400;
public GameObject voicen;
public int AlertActive=0;

	public void Start () {
	MainCameraObject = GameObject.FindGameObjectWithTag("MainCamera");
	CurrentHealth=(int)gameObject.GetComponent<Health>().health;
	// When the stored avion value equals PlayerPlaneIndex, the bar uses texpl.
	if(PlayerPrefs.GetInt("avion")==PlayerPlaneIndex)
	HealthTexture=texpl;
	}
	
	
	public void Update () {
		health=gameObject.GetComponent<Health>().health;
	
		 GameObject[] enemies = GameObject.FindGameObjectsWithTag(EnemyTag);
		foreach (GameObject go in enemies)
		{
			if((go.transform.position-transform.position).magnitude<dalj)
			{
			float toPlayerAngle = Vector3.Angle(go.transform.position - transform.position, transform.forward);
			float ptAngle = Vector3.Angle(transform.position - go.transform.position, go.transform.forward);
			// More than 120 degrees from our forward puts the enemy behind; less than 6 degrees
			// from its forward means it points at us. AlertActive blocks repeats until gogo clears
			// it after 4.7 s.
			if(toPlayerAngle > 120 && ptAngle<6 && AlertActive==0)
			{
			Instantiate(voicen,transform.position,transform.rotation);
			AlertActive=1;
			StartCoroutine(gogo());
			}
			}
		}
	}
	public IEnumerator gogo () {
	yield return new WaitForSeconds (4.7f);
	AlertActive=0;}

	public void OnGUI () {
	
	 Vector3 posije = transform.position-MainCameraObject.transform.position;
		float toPlayerAngl = Vector3.Angle(posije, MainCameraObject.transform.forward);
		if (!(toPlayerAngl >= 50) && (!GetComponent<NetworkView>().isMine))
		{
			Vector3 screenPos = MainCameraObject.GetComponent<Camera>().WorldToScreenPoint(transform.position);
			if((MainCameraObject.transform.position-transform.position).magnitude<MaxDistance)
			{
		// GUI y runs top-down while screen points run bottom-up, so height*0.96 minus y flips the
		// point and lifts it slightly. The back layer uses the starting health in integer math:
		// 500*1000/2000 gives 250 px.
		GUI.DrawTexture(new Rect(screenPos.x, Screen.height*9.6f/10 - screenPos.y, CurrentHealth*Screen.width/MaxHealthScale, Screen.height*1/100), texpoz);
		GUI.DrawTexture(new Rect(screenPos.x, Screen.height*9.6f/10 - screenPos.y, (health*Screen.width/MaxHealthScale), Screen.height*1/100), HealthTexture);
		}
		}
	}


}
