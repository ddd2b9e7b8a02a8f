/*
 * Each frame reads the hit stored by the PerFrameRaycast component. If that hit is on an object
 * without EmptyBehaviour, and a masked ray of length razdaljina along forward also hits something,
 * it sends "colo" with the hit transform to this object and spawns hitEffect at the hit point.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript3 : MonoBehaviour
{
	public Transform hitEffect;
	public float razdaljina = 10f;
	public LayerMask mask;
	private PerFrameRaycast raycast;
	
	public virtual void Awake()
	{
		raycast = this.GetComponent<PerFrameRaycast>();
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		Vector3 direction = this.transform.TransformDirection( Vector3.forward );
		RaycastHit hit = raycast.GetHitInfo();
		if ( hit.transform != null )
		{
			EmptyBehaviour marker = hit.transform.GetComponent<EmptyBehaviour>();
			if ( marker == null )
				if (  Physics.Raycast( this.transform.position, direction, razdaljina, mask.value )  )
				{
					this.gameObject.SendMessage( "colo", hit.transform );
					Transform effect = (Transform)Instantiate( (UnityEngine.Object)hitEffect );
					effect.position = hit.point;
				}
		}
	}
}
