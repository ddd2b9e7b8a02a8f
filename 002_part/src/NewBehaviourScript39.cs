/*
 * Logs the connecting player's IP address and port whenever a player connects to this server.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript39 : MonoBehaviour
{
	private int playerCount = 43;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnPlayerConnected( UnityEngine.NetworkPlayer player )
	{
		// The number printed is always 43, since nothing in the class changes playerCount.
		Debug.Log( "Player " + playerCount + " connected from " + player.ipAddress + ":" + player.port );
	}
}
