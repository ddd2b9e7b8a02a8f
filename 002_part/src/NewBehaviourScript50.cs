using System;
using System.Collections;

[Serializable]
public class NewBehaviourScript50 : UnityEngine.MonoBehaviour
{
	public int vreme;
	public int connectionCount;
	public int remainingSeconds = 300;
	public int phase = 0;
	public int rewardSpawned = 0;
	public string timeText;
	public UnityEngine.Transform rezul;
	public int dot = 0;
	public float elapsedSeconds = 0.0f;
	public UnityEngine.GameObject timeoutPrefab;
	public int savedTime = 0;
	
	public virtual void Start()
	{
		// Each start adds 10 to stored "vreme", and that total is subtracted from the countdown,
		// so every later match is 10 seconds shorter.
		UnityEngine.PlayerPrefs.SetInt( "vreme", UnityEngine.PlayerPrefs.GetInt("vreme") + 10 );
		savedTime = UnityEngine.PlayerPrefs.GetInt("vreme");
		UnityEngine.PlayerPrefs.SetInt( "novac1", 0 );
	}
	
	public virtual void Update()
	{
		// Only the server's owned instance drives the clock; clients just receive it by RPC.
		if ( UnityEngine.Network.isServer && this.GetComponent<UnityEngine.NetworkView>().isMine )
		{
			((UnityEngine.Object)(this.gameObject)).name = "vreme1";
			connectionCount = ((System.Array)UnityEngine.Network.connections).Length;
			if ( phase == 0 )
			{
				// Start time is truncated to whole seconds on the first server frame.
				vreme = (int)(UnityEngine.Time.time);
				phase = 1;
			}
			if ( phase == 1 )
			{
				elapsedSeconds = UnityEngine.Time.time - vreme;
				// After 10 seconds this object is replaced by timeoutPrefab, so its countdown is
				// short-lived.
				if ( elapsedSeconds > 10f )
				{
					UnityEngine.Network.RemoveRPCs( (UnityEngine.NetworkViewID)(this.GetComponent<UnityEngine.NetworkView>().viewID) );
					UnityEngine.Network.Destroy( (UnityEngine.Object)(this.gameObject) );
					UnityEngine.Network.Instantiate( (UnityEngine.Object)(timeoutPrefab), (UnityEngine.Vector3)(this.transform.position), (UnityEngine.Quaternion)(this.transform.rotation), 2 );
				}
				// With savedTime 10 at 7 seconds elapsed: 197 - 7 - 10 = 180 seconds, shown as
				// 3:00.
				remainingSeconds = (int)((197) - UnityEngine.Time.time + vreme-savedTime);
				int minutes = default(int);
				int seconds = default(int);
				// Range checks split seconds into minutes; 300 or more still shows 4 minutes with
				// over 59 seconds.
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
				// Negative values land here and print with a minus sign.
				if ( remainingSeconds < 60 )
				{
					minutes = 0;
					seconds = remainingSeconds;
				}
				string padding = string.Empty;
				// Pads to two digits, so 65 seconds shows 1:05.
				if ( seconds < 10 )
					padding = "0";
				else
					padding = string.Empty;
				string text = minutes.ToString("f0") + ":" + padding + seconds.ToString("f0");
				this.timeText = text;
				// dot limits broadcasts to about one per 0.9 seconds instead of one per frame.
				if ( dot == 0 )
				{
					this.GetComponent<UnityEngine.NetworkView>().RPC( "vremee", UnityEngine.RPCMode.All, (System.Object[])(new System.Object[]{this.timeText, remainingSeconds}) );
					dot = 1;
					StartCoroutine( RpcCooldown() );
				}
			}
		}
	}
	
	public virtual IEnumerator RpcCooldown()
	{
		yield return new UnityEngine.WaitForSeconds( 0.9f );
		dot = 0;
	}
	
	[UnityEngine.RPC]
	public virtual IEnumerator vremee( string tek, int j )
	{
		this.GetComponent<UnityEngine.GUIText>().text = tek;
		// At under 2 seconds each peer spawns the result object once.
		if ( j < 2 )
			if ( rewardSpawned == 0 )
			{
				UnityEngine.Network.Instantiate( (UnityEngine.Object)(rezul), (UnityEngine.Vector3)(this.transform.position), (UnityEngine.Quaternion)(this.transform.rotation), 2 );
				rewardSpawned = 1;
			}
		// Below 1 second the money total is copied and the score scene loads on every peer.
		if ( j < 1 )
		{
			UnityEngine.PlayerPrefs.SetInt( "novac1", UnityEngine.PlayerPrefs.GetInt("novac0") );
			UnityEngine.Application.LoadLevel( "scor" );
		}
		yield return null;
	}
}
