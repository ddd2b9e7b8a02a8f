/*
 * Moves the object to a random spot near the object tagged razd and drops it onto the ground
 * below. After nest seconds it spawns destroyEffect, if one is set, and destroys itself.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class NewBehaviourScript102 : MonoBehaviour {

	public Transform referenceTransform;
	public float max=30;
	public float nest=10;
	public int offsetRange = 70;
	
	public float heightOffset = -2;
	
	public LayerMask mask;
	public Transform destroyEffect;
	
	public virtual void Awake(){
  }

	
	// Use this for initialization

	public virtual IEnumerator Start () {
	Transform target = GameObject.FindGameObjectWithTag("Player").transform;
	// The int overload excludes the maximum, so xr falls in [-offsetRange, offsetRange).
	int xr = Random.Range(-offsetRange,offsetRange);
	int zr = Random.Range(-offsetRange,offsetRange);
	// The float overload gives a z offset anywhere in [-max, max].
	float gr = Random.Range(-max,max);

	Transform heli = GameObject.FindGameObjectWithTag("razd").transform;
	transform.position = new Vector3(heli.position.x+xr, transform.position.y, transform.position.z);
	// The object is raised 7 units, so the downward ray starts above its earlier height.
	transform.position = new Vector3(transform.position.x, transform.position.y+7, transform.position.z);

	transform.position = new Vector3(transform.position.x, transform.position.y, heli.position.z+gr);
	RaycastHit hit;
    // Casts a ray downward for up to 500 units against mask. On a hit, the object sits 0.5 above
    // the hit point and is tilted to match the surface normal.
    if (Physics.Raycast (transform.position, -Vector3.up, out hit,500, mask.value)) {
		
		transform.position = new Vector3(transform.position.x, hit.point.y + 0.5f, transform.position.z);
        transform.rotation = Quaternion.FromToRotation(Vector3.up, hit.normal);
		// An object that lands below y -30 is destroyed.
		if (!(transform.position.y >= -30))
		Destroy(gameObject);
	}


	yield return new WaitForSeconds(nest);
	
	 if(destroyEffect)
		 Instantiate(destroyEffect, transform.position, transform.rotation);	

	 	
	 Destroy(gameObject);	

	}
}
