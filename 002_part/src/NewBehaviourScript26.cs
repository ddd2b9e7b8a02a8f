using System;

[Serializable]
public class NewBehaviourScript26 : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject spawnedCopy;
	public UnityEngine.GameObject prefab;
	
	public NewBehaviourScript26()
	{
	}
	
	public virtual void Start()
	{
		// Only copies for remote players get the attached effect; the locally owned plane spawns
		// nothing, so spawnedCopy stays null there.
		if ( !this.GetComponent<UnityEngine.NetworkView>().isMine )
			this.spawnedCopy = ((UnityEngine.GameObject)(((UnityEngine.Object)(UnityEngine.Object.Instantiate( (UnityEngine.Object)(this.prefab), (UnityEngine.Vector3)(this.transform.position), (UnityEngine.Quaternion)(this.transform.rotation) ))) ) );
	}
	
	public virtual void Update()
	{
		// The Unity null check skips the copy until it exists and after it is destroyed.
		if (  (((UnityEngine.Object)(this.spawnedCopy))) )
		{
			this.spawnedCopy.transform.position = this.transform.position;
			this.spawnedCopy.transform.rotation = this.transform.rotation;
		}
	}
}
