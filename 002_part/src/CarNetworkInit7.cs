/*
 * On network instantiation, the owning peer turns radar user input on and activates torusi with
 * its children; every other peer appends Remote to the name, turns that input off and hides
 * torusi.
 */
using System;
using UnityEngine;

[Serializable]
public class CarNetworkInit7 : MonoBehaviour
{
    public GameObject torusi;

    public virtual void OnNetworkInstantiate(NetworkMessageInfo msg)
    {
        if (GetComponent<NetworkView>().isMine)
        {
            ((radar)GetComponent(typeof(radar))).SetEnableUserInput(true);
            torusi.SetActiveRecursively(true);
        }
        else
        {
            name = name + "Remote";
            ((radar)GetComponent(typeof(radar))).SetEnableUserInput(false);
            torusi.SetActiveRecursively(false);
        }
    }
}
