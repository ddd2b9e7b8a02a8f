using System;
using System.Collections;

[Serializable]
public class NewBehaviourScript42 : UnityEngine.MonoBehaviour
{
	public virtual IEnumerator Start()
	{
		((UnityEngine.MeshRenderer)(((UnityEngine.MeshRenderer)this.gameObject.GetComponent( typeof(UnityEngine.MeshRenderer) ))) ).enabled = false;
		// Hidden for 0.33 seconds in total, then shown.
		yield return new UnityEngine.WaitForSeconds( 0.03f );
		((UnityEngine.MeshRenderer)(((UnityEngine.MeshRenderer)this.gameObject.GetComponent( typeof(UnityEngine.MeshRenderer) ))) ).enabled = false;
		yield return new UnityEngine.WaitForSeconds( 0.3f );
		((UnityEngine.MeshRenderer)(((UnityEngine.MeshRenderer)this.gameObject.GetComponent( typeof(UnityEngine.MeshRenderer) ))) ).enabled = true;
	}
	
	public virtual void Update()
	{
	}
}
