/*
 * Each peer spawns its player prefab at the origin when OnNetworkLoadedLevel arrives; when a
 * player disconnects, the server removes that player's group-0 buffered RPCs and destroys their
 * networked objects.
 */
using System;
using UnityEngine;

[Serializable]
public class CarSpawnPrefab : MonoBehaviour
{
    public Transform playerPrefab;

    public virtual void OnNetworkLoadedLevel()
    {
        Network.Instantiate(playerPrefab, Vector3.zero, transform.rotation, 0);
    }

    public virtual void OnPlayerDisconnected(UnityEngine.NetworkPlayer player)
    {
        Debug.Log("Server destroying player");
        Network.RemoveRPCs(player, 0);
        Network.DestroyPlayerObjects(player);
    }
}
