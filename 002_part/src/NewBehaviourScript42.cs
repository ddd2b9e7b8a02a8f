/*
 * Hides the object's MeshRenderer when it starts and shows it again about 0.33 seconds later,
 * after waits of 0.03 and 0.3 seconds in scaled time.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class NewBehaviourScript42 : MonoBehaviour
{
	public virtual IEnumerator Start()
	{
		((MeshRenderer)this.gameObject.GetComponent( typeof(MeshRenderer) )).enabled = false;
		yield return new WaitForSeconds( 0.03f );
		((MeshRenderer)this.gameObject.GetComponent( typeof(MeshRenderer) )).enabled = false;
		yield return new WaitForSeconds( 0.3f );
		((MeshRenderer)this.gameObject.GetComponent( typeof(MeshRenderer) )).enabled = true;
	}
	
	public virtual void Update()
	{
	}
}
