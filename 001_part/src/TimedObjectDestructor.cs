[System.Serializable]
public partial class TimedObjectDestructor : UnityEngine.MonoBehaviour
{
	public float timeOut = 1.0f;
	public bool detachChildren = false;

	/// <summary>
	/// Schedules DestroyNow by name after timeOut seconds.
	/// </summary>
	public virtual void  Awake (){
		Invoke("DestroyNow", timeOut);
	}
	
	public virtual void  DestroyNow (){
		if (detachChildren) {
			// Children are unparented first so they outlive this object.
			transform.DetachChildren();
		}
		DestroyObject (gameObject);
	}
}
