/*
 * Runs a networked aircraft that only its owning peer updates, ending it with a networked
 * explosion when it falls below -120 or climbs above 15000. Start fills FarTarget from the "udalj"
 * tag when it is unassigned, then fills helt. Update compares the craft's distance from FarTarget
 * against two thresholds. Beyond 18500 it spawns a warning every frame, and beyond 20500 it fires
 * one networked missile, guarded by launched.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class AttackPlane : MonoBehaviour
{
    public Transform ExplosionPrefab;

    public Transform staklo;

    public GameObject AirborneObject;

    public Transform upozorenje;

    public Transform upozor;

    public GameObject FarTarget;

    public Transform raketa;

    public GameObject MissileSpawnPoint;

    public GameObject helt;

    /// <summary>
    /// 0 until the missile is fired, then 1, so the 20500 branch runs at most once per instance.
    /// </summary>
    private int launched;

    public bool getUserInput;

    public AttackPlane()
    {
        this.getUserInput = true;
    }

    public virtual void SetEnableUserInput(bool enableInput)
    {
        this.getUserInput = enableInput;
    }

    public virtual IEnumerator Start()
    {
        if (!this.FarTarget)
            this.FarTarget =
                GameObject.FindGameObjectWithTag("udalj");
        // helt is looked up one frame after Start begins, so it is still unset during the first
        // frame.
        yield return null;
        this.helt = GameObject.FindGameObjectWithTag("helt");
    }

    public virtual void Update()
    {
        // Only the owner's copy explodes; its network explosion and destroy reach the other peers.
        if (!(this.transform.position.y >= -120) && this.GetComponent<NetworkView>().isMine)
        {
            Instantiate(this.staklo);
            var eksplozija = (Transform) Network.Instantiate(this.ExplosionPrefab,
                this.transform.position, this.transform.rotation, 2);
            Network.RemoveRPCs(this.GetComponent<NetworkView>().viewID);
            Network.Destroy(this.gameObject);
        }

        if (this.GetComponent<NetworkView>().isMine)
        {
            // This check runs every frame, so a craft staying above 14000 spawns a new upozorenje
            // on each frame.
            if (!(this.transform.position.y <= 14000))
                Instantiate(this.upozorenje);
            if (!(this.transform.position.y <= 15000))
            {
                Network.RemoveRPCs(this.GetComponent<NetworkView>().viewID);
                Network.Destroy(this.gameObject);
                var eksplozija = (Transform) Network.Instantiate(this.ExplosionPrefab,
                    this.transform.position, this.transform.rotation, 2);
            }

            if (!this.FarTarget)
                return;
            // The warning threshold of 18500 is lower than the launch threshold of 20500. A craft
            // moving away from FarTarget gets warnings first and fires once it passes 20500.
            if (!((this.transform.position - this.FarTarget.transform.position)
                .magnitude <= 18500))
                Instantiate(this.upozor);
            if (this.launched == 0)
                if (!((this.transform.position - this.FarTarget.transform
                    .position).magnitude <= 20500))
                {
                    Network.Instantiate(this.raketa,
                        this.MissileSpawnPoint.transform.position, this.transform.rotation, 2);
                    // SendMessage without options requires some component on this object to handle
                    // "po".
                    this.SendMessage("po");
                    this.launched = 1;
                }
        }
    }
}
