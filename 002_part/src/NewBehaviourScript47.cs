/*
 * At start, retags the object "nalazbrra" with a fifty-fifty chance, and forwards a
 * "DestroyNetworkObject" message to padob when bee is called.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript47 : MonoBehaviour
{
	public int coinFlip;
	public GameObject padob;
	
	public virtual void Start()
	{
		// The int overload excludes the upper bound, so the result is 0 or 1.
		coinFlip = UnityEngine.Random.Range( 0, 2 );
		if ( coinFlip == 1 )
			this.gameObject.tag = "nalazbrra";
	}
	
	public virtual void bee()
	{
		padob.SendMessage( "DestroyNetworkObject" );
	}
}
