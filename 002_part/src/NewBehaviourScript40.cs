/*
 * Shows damage text on this object's GUIText across the network. OnDamage sets the text locally
 * and sends it by RPC to every peer, including this one; each peer shows the text and clears it
 * two seconds later.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class NewBehaviourScript40 : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnDamage( string tekst )
	{
		this.GetComponent<GUIText>().text = tekst;
		string tek = this.GetComponent<GUIText>().text;
		this.GetComponent<NetworkView>().RPC( "PlayerNameUpdat", RPCMode.All, tek );
	}
	
	[RPC]
	public virtual IEnumerator PlayerNameUpdat( string tek )
	{
		this.GetComponent<GUIText>().text = tek;
		// The wait uses scaled time, and an earlier call's timer can clear text set by a newer
		// call within those two seconds.
		yield return new WaitForSeconds( 2 );
		this.GetComponent<GUIText>().text = string.Empty;
	}
}
