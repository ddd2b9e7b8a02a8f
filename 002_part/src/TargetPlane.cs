/*
 * Controls a networked plane that crashes into targets. Start computes its impact damage, amount,
 * from stored settings. Update keeps the owner's copy below 11000 and turns it while it is far
 * from FarTarget. On collision, the owner's copy sends the NPDamage RPC to all peers, spawns a
 * networked explosion or splash, and removes itself. NPDamage then delivers OnDamager to the
 * collided object by name, searching among the "srbija" and "amerika" tagged objects and also
 * nepi.
 */
using System;
using UnityEngine;

[Serializable]
public class TargetPlane : MonoBehaviour
{
    public Transform ExplosionPrefab;

    public Transform staklo;

    public GameObject AirborneObject;

    public Transform upozorenje;

    public Transform upozor;

    public GameObject FarTarget;

    public Transform raketa;

    public GameObject RocketMarker;

    public GameObject helt;

    public Transform vodoskok;

    public float amount;

    /// <summary>
    /// Holds a transform that TrackCollider sets and keeps for half a second. NPDamage also sends
    /// damage to it.
    /// </summary>
    public Transform nepi;

    public string brparse;

    private int stage;

    public bool getUserInput;

    public TargetPlane()
    {
        this.amount = 1200f;
        this.brparse = string.Empty;
        this.getUserInput = true;
    }

    public virtual void SetEnableUserInput(bool enableInput)
    {
        this.getUserInput = enableInput;
    }

    public virtual System.Collections.IEnumerator Start()
    {
        var avka = PlayerPrefs.GetInt("aviii") - 1;
        var dem = new int[]{
            100,
            120,
            500,
            150,
            160,
            600,
            180,
            200,
            700,
            220,
            380,
            240,
            190,
            200,
            120
        };
        var ama = PlayerPrefs.GetInt("avprv");
        this.brparse = PlayerPrefs.GetString("brparse");
        // The two digits at position 2 * ama, minus 10, index dem. For example, brparse "1012"
        // with ama 1 reads "12", giving index 2 and amount 500. Codes must fall between 10 and 24
        // to fit the 15-entry table.
        if (this.brparse != string.Empty)
        {
            avka = int.Parse(this.brparse.Substring(2 * ama, 2)) - 10;
            this.amount = dem[avka];
        }

        // Each stored "kamikaze" level for this plane adds 40. Level 2 on index 2 reads
        // "kamikaze3" and gives 500 + 80 = 580. With no brparse, amount stays 1200 plus this
        // bonus.
        this.amount += 40 * PlayerPrefs.GetInt("kamikaze" + (avka + 1));
        if (!this.FarTarget)
            this.FarTarget = 
                GameObject.FindGameObjectWithTag("udalj");
        yield return null;
        this.helt = GameObject.FindGameObjectWithTag("helt");
    }

    public virtual System.Collections.IEnumerator TrackCollider(Transform brod)
    {
        this.nepi = brod;
        yield return new WaitForSeconds(0.5f);
        this.nepi = null;
    }

    public virtual void Update()
    {
        if (this.GetComponent<NetworkView>().isMine)
        {
            // The altitude is clamped rather than blocked, so the plane cannot go above 11000 on
            // the owner's copy.
            if (!(this.transform.position.y <= 11000))
            {
                var position = this.transform.position;
                position.y = 11000;
                this.transform.position = position;
            }

            if (!(this.transform.position.y <= 16000))
            {
                Network.RemoveRPCs(this.GetComponent<NetworkView>().viewID);
                Network.Destroy(this.gameObject);
                var eksplozija = (Transform) 
                    Network.Instantiate(this.ExplosionPrefab, this.transform.position, 
                    this.transform.rotation, 2);
            }

            if (!this.FarTarget)
                return;
            // Beyond 25500 units from FarTarget, the plane yaws at 180 degrees per second.
            if (!((this.transform.position - this.FarTarget.transform.position)
                .magnitude <= 25500))
                this.transform.Rotate(0, 180 * Time.deltaTime, 0);
        }
    }

    public virtual void OnCollisionEnter(Collision col)
    {
        // While getUserInput is false, collisions do nothing.
        if (this.getUserInput)
            if (col.gameObject.name != "voda")
            {
                Instantiate(this.staklo);
                string imeprepreke = col.gameObject.name;
                // The collided object's name goes through the buffered RPC, so every peer,
                // including late joiners, applies the same damage by name lookup.
                this.GetComponent<NetworkView>().RPC("NPDamage", 
                    RPCMode.AllBuffered, this.amount, imeprepreke);
                var eksplozija = (Transform) 
                    Network.Instantiate(this.ExplosionPrefab, this.transform.position, 
                    this.transform.rotation, 2);
                Network.RemoveRPCs(this.GetComponent<NetworkView>().viewID);
                Network.Destroy(this.gameObject);
            } else
            {
                Instantiate(this.staklo);
                // A collision with the object named "voda" spawns vodoskok with no rotation and
                // sends no damage.
                var eksplozija = (Transform)
                    Network.Instantiate(this.vodoskok, this.transform.position,
                    Quaternion.identity, 2);
                Network.RemoveRPCs(this.GetComponent<NetworkView>().viewID);
                Network.Destroy(this.gameObject);
            }
    }

    public virtual void ptica()
    {
        var eksplozija = (Transform) Network.Instantiate(this.ExplosionPrefab,
            this.transform.position, this.transform.rotation, 2);
        Network.Destroy(this.gameObject);
        Network.RemoveRPCs(this.GetComponent<NetworkView>().viewID);
        // After its own removal, the plane notifies AirborneObject with "kraj", which needs a
        // receiver there.
        this.AirborneObject.SendMessage("kraj");
    }

    public virtual System.Collections.IEnumerator ResetStage()
    {
        yield return new WaitForSeconds(3);
        this.stage = 0;
    }

    [RPC]
    public virtual void NPDamage(float amount, string targetName)
    {
        // Tagged objects whose name matches targetName receive OnDamager with amount.
        // DontRequireReceiver lets objects without a handler be skipped silently.
        var srbbrod = GameObject.FindGameObjectsWithTag("srbija");
        var ubrod = GameObject.FindGameObjectsWithTag("amerika");
        this.nepi.SendMessage("OnDamager", amount, SendMessageOptions.DontRequireReceiver);
        foreach (var un in srbbrod)
        {
            if (un.name == targetName)
                un.SendMessage("OnDamager", amount, SendMessageOptions.DontRequireReceiver);
        }

        foreach (var us in ubrod)
        {
            if (us.name == targetName)
                us.SendMessage("OnDamager", amount, SendMessageOptions.DontRequireReceiver);
        }
    }
}
