using System;

[Serializable]
public class NewBehaviourScript41 : UnityEngine.MonoBehaviour
{
	public float forwardSpeed = 1200f;
	private UnityEngine.GameObject av;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		// Circles at 20 degrees per second while moving forward at forwardSpeed units per second.
		this.transform.Rotate( (float)(0), (float)(20)*UnityEngine.Time.deltaTime, (float)(0) );
		this.transform.Translate( (float)(0), (float)(0), (float)(forwardSpeed)*UnityEngine.Time.deltaTime );
		UnityEngine.GameObject[] arhoriz = UnityEngine.GameObject.FindGameObjectsWithTag("amerika");
		int i = 0;
		UnityEngine.GameObject[] u = arhoriz;
		for( int j = u.Length; i < j; ++i )
		{
			 av = ((UnityEngine.GameObject)( u[i] ));
			// Turns toward a tagged plane that leaves the x range -9000 to 5700 or the z range
			// -9000 to 7000.
			if ( av.transform.position.x < -9000 || av.transform.position.x > 5700 )
				this.transform.LookAt( av.transform );
			if ( av.transform.position.z > 7000 || av.transform.position.z < -9000 )
				this.transform.LookAt( av.transform );
			// Planes within 400 units are sent "ptica" every frame they stay close.
			if ( (this.transform.position - av.transform.position).magnitude < 400 )
				av.SendMessage( "ptica" );
		}
	}
}
