using System;

[Serializable]
public class NewBehaviourScript3 : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform hitEffect;
	public float razdaljina = 10f;
	public UnityEngine.LayerMask mask;
	private PerFrameRaycast raycast;
	
	public NewBehaviourScript3()
	{
	}
	
	public virtual void Awake()
	{
		// Needs a PerFrameRaycast on the same object; without it Update throws.
		raycast = this.GetComponent<PerFrameRaycast>();
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		UnityEngine.Vector3 direction = this.transform.TransformDirection( UnityEngine.Vector3.forward );
		UnityEngine.RaycastHit hit = raycast.GetHitInfo();
		// The per-frame ray result is only used when it hit something.
		if ( hit.transform != null )
		{
			EmptyBehaviour marker = ((EmptyBehaviour)hit.transform.GetComponent<EmptyBehaviour>());
			// Hits on objects carrying EmptyBehaviour are ignored.
			if ( marker == null )
				if (  UnityEngine.Physics.Raycast( this.transform.position, direction, razdaljina, mask.value )  )
				{
					this.gameObject.SendMessage( "colo", (UnityEngine.Object)(hit.transform) );
					UnityEngine.Transform effect = ((UnityEngine.Transform)(((UnityEngine.Object)(UnityEngine.Object.Instantiate( (UnityEngine.Object)(hitEffect) ))) ) );
					effect.position = hit.point;
				}
		}
	}
}
