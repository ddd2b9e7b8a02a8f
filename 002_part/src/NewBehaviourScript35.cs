using System;

[Serializable]
public class NewBehaviourScript35 : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform cloneTemplate;
	public string avion;
	
	public NewBehaviourScript35()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		UnityEngine.GameObject[] planes = UnityEngine.GameObject.FindGameObjectsWithTag(avion);
		// Only the owner spawns copies, so each other tagged plane gets one cloneTemplate instance
		// per frame while this runs.
		if ( this.GetComponent<UnityEngine.NetworkView>().isMine )
		{
			int index = 0;
			UnityEngine.GameObject[] list = planes;
			for( int count = list.Length; index < count; ++index )
			{
				UnityEngine.GameObject plane = ((UnityEngine.GameObject)( list[index] ));
				// Its own plane is excluded.
				if ( plane != this.gameObject )
					UnityEngine.Object.Instantiate( (UnityEngine.Object)(cloneTemplate), (UnityEngine.Vector3)(plane.transform.position), (UnityEngine.Quaternion)(plane.transform.rotation) );
			}
		}
	}
}
