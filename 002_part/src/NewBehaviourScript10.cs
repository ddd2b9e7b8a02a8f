/*
 * Each frame, spawns effectPrefab at this object's position and rotation when two checks pass: the
 * PerFrameRaycast hit has no PlaceholderBehaviour, and a second ray along local forward, up to
 * razdaljina long, hits a layer in mask.
 */
using UnityEngine;
[System.Serializable]
public class NewBehaviourScript10 : MonoBehaviour {

	public Transform effectPrefab;
	public float razdaljina = 10;
	public LayerMask mask;
	private PerFrameRaycast raycast;

	public virtual void  Awake (){
		// Cached once, because Update reads it every frame.
		raycast = GetComponent<PerFrameRaycast>();
	}

	// Use this for initialization
    public virtual void  Start (){
	
	}
	
	// Update is called once per frame
    public virtual void  Update (){
		Vector3 forward = transform.TransformDirection(Vector3.forward);
		RaycastHit hitInfo = raycast.GetHitInfo();
		if (hitInfo.transform)
		{
			PlaceholderBehaviour marker = hitInfo.transform.GetComponent<PlaceholderBehaviour>();
			if (!marker && Physics.Raycast(transform.position, forward, razdaljina, mask.value))
			{
				Transform effect = Instantiate(effectPrefab, transform.position, transform.rotation);
			}
		}
	}
}
