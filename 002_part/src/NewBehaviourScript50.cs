/*
 * Runs a match clock on the owning server. The server measures time from its first Update, works
 * out the seconds left, formats them as minutes and seconds, and broadcasts them by RPC at most
 * once every 0.9 seconds. Each peer's vremee shows the text, spawns rezul once near zero, and
 * loads the "scor" level at zero. After ten seconds the server replaces this object with
 * timeoutPrefab.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class NewBehaviourScript50 : MonoBehaviour
{
	public int vreme;
	public int connectionCount;
	public int remainingSeconds = 300;
	public int phase = 0;
	public int rewardSpawned = 0;
	public string timeText;
	public Transform rezul;
	public int dot = 0;
	public float elapsedSeconds = 0.0f;
	public GameObject timeoutPrefab;
	public int savedTime = 0;
	
	public virtual void Start()
	{
		// Each start adds 10 to the stored "vreme", so savedTime grows by 10 per run and the
		// countdown begins 10 seconds shorter each time.
		PlayerPrefs.SetInt( "vreme", PlayerPrefs.GetInt("vreme") + 10 );
		savedTime = PlayerPrefs.GetInt("vreme");
		PlayerPrefs.SetInt( "novac1", 0 );
	}
	
	public virtual void Update()
	{
		if ( Network.isServer && this.GetComponent<NetworkView>().isMine )
		{
			this.gameObject.name = "vreme1";
			connectionCount = Network.connections.Length;
			if ( phase == 0 )
			{
				// The start time is truncated to whole seconds, and moving phase to 1 ensures it
				// is taken only once.
				vreme = (int)Time.time;
				phase = 1;
			}
			if ( phase == 1 )
			{
				elapsedSeconds = Time.time - vreme;
				if ( elapsedSeconds > 10f )
				{
					Network.RemoveRPCs( this.GetComponent<NetworkView>().viewID );
					Network.Destroy( (UnityEngine.Object)this.gameObject );
					Network.Instantiate( timeoutPrefab, this.transform.position, this.transform.rotation, 2 );
				}
				// Example: savedTime 10, vreme 5 and Time.time 20.4 give 171.6, which truncates to
				// 171 and is shown as 2:51.
				remainingSeconds = (int)(197 - Time.time + vreme-savedTime);
				int minutes = 0;
				int seconds = 0;
				if ( remainingSeconds >= 240 ) 
				{
					minutes = 4;
					seconds = remainingSeconds-240;
				}
				if ( remainingSeconds >= 180 )
					if ( remainingSeconds < 240 )
					{
						minutes = 3;
						seconds = remainingSeconds-180;
					}
				if ( remainingSeconds >= 120 )
					if ( remainingSeconds < 180 )
					{
						minutes = 2;
						seconds = remainingSeconds-120;
					}
				if ( remainingSeconds >= 60 ) 
					if ( remainingSeconds < 120 )
					{
						minutes = 1;
						seconds = remainingSeconds-60;
					}
				if ( remainingSeconds < 60 )
				{
					minutes = 0;
					seconds = remainingSeconds;
				}
				string padding = string.Empty;
				// Pads single-digit seconds, so 65 seconds left is shown as 1:05.
				if ( seconds < 10 )
					padding = "0";
				else
					padding = string.Empty;
				this.timeText = minutes.ToString("f0") + ":" + padding + seconds.ToString("f0");
				if ( dot == 0 )
				{
					this.GetComponent<NetworkView>().RPC( "vremee", RPCMode.All, this.timeText, remainingSeconds );
					dot = 1;
					// dot stays at 1 until RpcCooldown clears it, which limits broadcasts to about
					// one every 0.9 seconds.
					StartCoroutine( RpcCooldown() );
				}
			}
		}
	}
	
	public virtual IEnumerator RpcCooldown()
	{
		yield return new WaitForSeconds( 0.9f );
		dot = 0;
	}
	
	[RPC]
	public virtual IEnumerator vremee( string tek, int secondsLeft )
	{
		this.GetComponent<GUIText>().text = tek;
		// rewardSpawned belongs to each peer's own copy, so each peer that runs this RPC spawns at
		// most one rezul.
		if ( secondsLeft < 2 )
			if ( rewardSpawned == 0 )
			{
				Network.Instantiate( rezul, this.transform.position, this.transform.rotation, 2 );
				rewardSpawned = 1;
			}
		if ( secondsLeft < 1 )
		{
			PlayerPrefs.SetInt( "novac1", PlayerPrefs.GetInt("novac0") );
			Application.LoadLevel( "scor" );
		}
		yield return null;
	}
}
