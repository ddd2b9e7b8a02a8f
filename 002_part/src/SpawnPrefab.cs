/*
 * On level load, network-spawns playerPrefab at this transform in group 0. On disconnect, removes
 * that player's group 0 RPCs and destroys their objects.
 */
using UnityEngine;

[System.Serializable]
public class SpawnPrefab : MonoBehaviour {
    public Transform playerPrefab;
    public void OnNetworkLoadedLevel() {
        Network.Instantiate(playerPrefab, transform.position, transform.rotation, 0);
    }
    public void OnPlayerDisconnected(UnityEngine.NetworkPlayer player) {
        Debug.Log("Server destroying player");
        Network.RemoveRPCs(player, 0);
        Network.DestroyPlayerObjects(player);
    }
}
