/*
 * Applies hit damage across the network. ReportHit acts only on the server's own instance and
 * sends an NPDamage call to all peers, buffered, carrying the hit object's view ID and the amount
 * field. NPDamage then finds every object tagged "amerika" or "srbija" whose NetworkView has that
 * ID and lowers its Health.
 */
using System;
using UnityEngine;
[Serializable]
public class server : MonoBehaviour
{
    
    public GameObject[] NPlayers;
    
    public GameObject[] NPlayer;
    
    public GameObject[] player;
    
    public NetworkViewID viewI;
    
    public float amount;
    
    public server()
    {
        this.amount = 20f;
    }
    
    public virtual void Start()
    {
    }
    
    public virtual void ReportHit(NetworkViewID view)
    {
        if (base.GetComponent<NetworkView>().isMine && Network.isServer)
        {
            this.viewI = view;
            // AllBuffered makes peers that join later replay every past hit, so their health
            // values match.
            base.GetComponent<NetworkView>().RPC("NPDamage", RPCMode.AllBuffered, new object[] {
                        this.viewI,
                        this.amount});
        }
    }
    
    [RPC]
    public virtual void NPDamage(NetworkViewID id, float amount)
    {
        int i;
        GameObject[] amerikaPlayers;
        int count;
        GameObject[] srbijaPlayers;
        Health targetHealth;
        GameObject target;
        this.NPlayers = GameObject.FindGameObjectsWithTag("amerika");
        this.NPlayer = GameObject.FindGameObjectsWithTag("srbija");
        i = 0;
        amerikaPlayers = this.NPlayers;
        for (count = amerikaPlayers.Length; i < count; i++)
        {
            target = amerikaPlayers[i];
            if (target.GetComponent<NetworkView>().viewID == id)
            {
                targetHealth = (Health)target.GetComponent("Health");
                targetHealth.health = targetHealth.health - amount;
            }
        }
        i = 0;
        srbijaPlayers = this.NPlayer;
        for (count = srbijaPlayers.Length; i < count; i++)
        {
            target = srbijaPlayers[i];
            if (target.GetComponent<NetworkView>().viewID == id)
            {
                targetHealth = (Health)target.GetComponent("Health");
                targetHealth.health = targetHealth.health - amount;
            }
        }
    }
}
