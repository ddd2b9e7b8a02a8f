using System;

[Serializable]
public class NewBehaviourScript32 : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform markerOne;
	public UnityEngine.Transform markerTwo;
	public UnityEngine.Transform tragam;
	public UnityEngine.Transform trailTwo;
	public string avion;
	public string avion1;
	public float colliderRadius = 80f;
	
	public virtual void Start()
	{
		// TARGETSIZE 1 leaves 80; each step adds 240/6, so 7 gives 320. Integer division
		// truncates, and 0 gives 40.
		this.colliderRadius += 240*(UnityEngine.PlayerPrefs.GetInt("TARGETSIZE")-1)/6;
	}
	
	public virtual void Update()
	{
		// Only the owning instance resizes colliders, so remote copies never overwrite the local
		// setting.
		if ( this.GetComponent<UnityEngine.NetworkView>().isMine )
		{
			UnityEngine.GameObject[] planes = UnityEngine.GameObject.FindGameObjectsWithTag(avion);
			int index = 0;
			UnityEngine.GameObject[] list = planes;
			for( int count = list.Length; index < count; ++index )
			{
				UnityEngine.GameObject plane = ((UnityEngine.GameObject)( list[index] ));
				// Skips its own plane and any tagged plane without a SphereCollider.
				if ( plane != this.gameObject )
					if (  (((UnityEngine.Object)(plane.GetComponent<UnityEngine.SphereCollider>())))  )
						plane.GetComponent<UnityEngine.SphereCollider>().radius = this.colliderRadius;
			}
		}
		
		// Same resize for the second tag; a plane tagged under both only gets the same radius
		// twice.
		if ( this.GetComponent<UnityEngine.NetworkView>().isMine )
		{
			UnityEngine.GameObject[] planes = UnityEngine.GameObject.FindGameObjectsWithTag(avion1);
			int index = 0;
			UnityEngine.GameObject[] list = planes;
			for( int count = list.Length; index < count; ++index )
			{
				UnityEngine.GameObject plane = ((UnityEngine.GameObject)( list[index] ));
				if ( plane != this.gameObject )
					if (  (((UnityEngine.Object)(plane.GetComponent<UnityEngine.SphereCollider>())))  )
						plane.GetComponent<UnityEngine.SphereCollider>().radius = this.colliderRadius;
			}
		}
	}
}
