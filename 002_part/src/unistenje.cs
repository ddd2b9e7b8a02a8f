/*
 * Removes an indexed object from the Objects array on every peer. RequestDestroy destroys the
 * local entry and sends the buffered dam RPC. On each peer, dam forwards the index to every object
 * tagged "unisti". Their uni method checks the index, sends "demig" to the object and destroys it.
 */
using System;
using UnityEngine;

[Serializable]
public class unistenje : MonoBehaviour
{
    public GameObject[] Objects;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void RequestDestroy(int ob)
    {
        this.GetComponent<NetworkView>().RPC("dam", RPCMode.AllBuffered, ob);
        Destroy(this.Objects[ob]);
    }

    public virtual void uni(int ra)
    {
        // A missing array or an out-of-range index is ignored, so unmatched indexes cause no
        // error.
        if (this.Objects == null || ra < 0 || ra >= this.Objects.Length)
            return;
        this.Objects[ra].SendMessage("demig");
        Destroy(this.Objects[ra]);
    }

    [RPC]
    public virtual void dam(int ob)
    {
        // Every "unisti" object receives the index, so any of them holding an Objects array
        // handles it.
        var baka = GameObject.FindGameObjectsWithTag("unisti");
        foreach (var un in baka)
        {
            un.SendMessage("uni", ob);
        }
    }
}
