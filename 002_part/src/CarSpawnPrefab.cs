using System;
using UnityEngine;

[Serializable]
public class CarSpawnPrefab : MonoBehaviour
{
    public Transform playerPrefab;

    public virtual void OnNetworkLoadedLevel()
    {
        var vector3 = default(Vector3);
        vector3.x = 0;
        vector3.y = 0;
        vector3.z = 0;
        // Each machine spawns its own car at the origin in group 0, with this object's rotation.
        Network.Instantiate(playerPrefab, vector3, transform.rotation, 0);
    }

    public virtual void OnPlayerDisconnected(UnityEngine.NetworkPlayer player)
    {
        Debug.Log("Server destroying player");
        // Clear the leaver's group-0 buffered RPCs, then destroy its objects.
        Network.RemoveRPCs(player, 0);
        Network.DestroyPlayerObjects(player);
    }
}
