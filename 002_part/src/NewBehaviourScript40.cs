using System;
using System.Collections;

[Serializable]
public class NewBehaviourScript40 : UnityEngine.MonoBehaviour
{
	public NewBehaviourScript40()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnDamage( string tekst )
	{
		this.GetComponent<UnityEngine.GUIText>().text = tekst;
		string tek = this.GetComponent<UnityEngine.GUIText>().text;
		// The text is broadcast to every peer, including this one, which sets it again.
		this.GetComponent<UnityEngine.NetworkView>().RPC( "PlayerNameUpdat", UnityEngine.RPCMode.All, (System.Object[])(new System.Object[]{tek}) );
	}
	
	[UnityEngine.RPC]
	public virtual IEnumerator PlayerNameUpdat( string tek )
	{
		this.GetComponent<UnityEngine.GUIText>().text = tek;
		// Each peer clears the text after two seconds; overlapping calls clear newer text early.
		yield return new UnityEngine.WaitForSeconds( (float)(2) );
		this.GetComponent<UnityEngine.GUIText>().text = string.Empty;
	}
}
