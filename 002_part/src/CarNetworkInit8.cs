/*
 * Appends Remote to the object's name on each peer that does not own its NetworkView.
 */
using System;
using UnityEngine;

[Serializable]
public class CarNetworkInit8 : MonoBehaviour
{
    public virtual void OnNetworkInstantiate(NetworkMessageInfo msg)
    {
        if (!GetComponent<NetworkView>().isMine) name = name + "Remote";
    }
}
