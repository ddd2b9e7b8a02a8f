using System;

[Serializable]
public class NewBehaviourScript4 : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform explosionEffect;
	public UnityEngine.Transform ekspl;
	private ThirdPersonStatus playerInfo;
	
	public NewBehaviourScript4()
	{
	}
	
	public virtual void Start()
	{
		playerInfo = ((ThirdPersonStatus)UnityEngine.Object.FindObjectOfType(typeof(ThirdPersonStatus)) );
		// Moves the object onto the stored "poz" z value; a missing key gives 0.
		float pozz = UnityEngine.PlayerPrefs.GetFloat( "poz" );
		UnityEngine.Vector3 position = this.transform.position;
		position.z = pozz;
		this.transform.position = position;
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnCollisionEnter()
	{
		// Destroy is deferred to the end of the frame, so transform is still readable for the
		// explosion below.
		UnityEngine.Object.Destroy( (UnityEngine.Object)(this.gameObject) );
		UnityEngine.Object.Instantiate( (UnityEngine.Object)(explosionEffect), (UnityEngine.Vector3)(this.transform.position), (UnityEngine.Quaternion)(this.transform.rotation) );
		// ekspl must be assigned, or the message calls fail.
		ekspl.SendMessage( "w" );
		ekspl.SendMessage( "g" );
	}
}
