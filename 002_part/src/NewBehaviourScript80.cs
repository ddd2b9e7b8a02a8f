/*
 * Rebuilds a plane's visible parts from the variant indices saved in PlayerPrefs, for each of nine
 * part arrays. It does this at Start and again every frame unless LockUpdates is 1. Keys are the
 * part name plus PlaneChoice, the same keys NewBehaviourScript73 writes, and PlaneChoice is
 * refreshed from avbroj only when ReloadOnUpdate is 1. Start also sends five of the part indices
 * to other network peers as a buffered RPC, and avio passes them on to tagged enemy objects.
 */
using System;
using UnityEngine;
[Serializable]
public class NewBehaviourScript80 : MonoBehaviour
{
    public GameObject[] RightWingParts;
    public GameObject[] lkrilo;
    public GameObject[] NoseParts;
    public GameObject[] TailParts;
    public GameObject[] RearWingParts;
    public GameObject[] pogon;
    public GameObject[] oklop;
    public GameObject[] elisa;
    public GameObject[] propeler;
    public int PlaneChoice;
    public int LockUpdates;
    public int ReloadOnUpdate;

    public NewBehaviourScript80 ()
    {
        // This is the plane number used whenever ReloadOnUpdate is not 1.
        this.PlaneChoice = 1;
    }

    public virtual void Start ()
    {
        if (this.ReloadOnUpdate == 1)
            this.PlaneChoice = PlayerPrefs.GetInt("avbroj");
        // Each pass hides one variant and then shows the stored one again, so after the loop only
        // the stored index is active. A missing key reads as 0, and a stored index past the end of
        // the array throws.
        foreach (var part in this.RightWingParts)
        {
            part.active = false;
            this.RightWingParts[PlayerPrefs.GetInt("dkrilo" + this.PlaneChoice.ToString("f0"))].active = true;
        }
        foreach (var part in this.lkrilo)
        {
            part.active = false;
            this.lkrilo[PlayerPrefs.GetInt("lkrilo" + this.PlaneChoice.ToString("f0"))].active = true;
        }
        foreach (var part in this.NoseParts)
        {
            part.active = false;
            this.NoseParts[PlayerPrefs.GetInt("kljun" + this.PlaneChoice.ToString("f0"))].active = true;
        }
        foreach (var part in this.TailParts)
        {
            part.active = false;
            this.TailParts[PlayerPrefs.GetInt("rep" + this.PlaneChoice.ToString("f0"))].active = true;
        }
        foreach (var part in this.RearWingParts)
        {
            part.active = false;
            this.RearWingParts[PlayerPrefs.GetInt("zkrilo" + this.PlaneChoice.ToString("f0"))].active = true;
        }
        foreach (var part in this.pogon)
        {
            part.active = false;
            this.pogon[PlayerPrefs.GetInt("pogon" + this.PlaneChoice.ToString("f0"))].active = true;
        }
        foreach (var part in this.oklop)
        {
            part.active = false;
            this.oklop[PlayerPrefs.GetInt("oklop" + this.PlaneChoice.ToString("f0"))].active = true;
        }
        foreach (var part in this.elisa)
        {
            part.active = false;
            this.elisa[PlayerPrefs.GetInt("elisa" + this.PlaneChoice.ToString("f0"))].active = true;
        }
        foreach (var part in this.propeler)
        {
            part.active = false;
            this.propeler[PlayerPrefs.GetInt("propeler" + this.PlaneChoice.ToString("f0"))].active = true;
        }
        // The call is buffered for other peers, so peers that connect later still receive it. Only
        // the dkrilo, lkrilo, kljun, rep and zkrilo values are sent, not pogon, oklop, elisa or
        // propeler.
        this.GetComponent<NetworkView>().RPC("avio", RPCMode.OthersBuffered, PlayerPrefs.GetInt("dkrilo" + this.PlaneChoice.ToString("f0")), PlayerPrefs.GetInt("lkrilo" + this.PlaneChoice.ToString("f0")), PlayerPrefs.GetInt("kljun" + this.PlaneChoice.ToString("f0")), PlayerPrefs.GetInt("rep" + this.PlaneChoice.ToString("f0")), PlayerPrefs.GetInt("zkrilo" + this.PlaneChoice.ToString("f0")));
    }
    public virtual void Update ()
    {
        // Without this lock, every frame reapplies the saved indices, so any part change not saved
        // to PlayerPrefs is undone on the next frame.
        if (this.LockUpdates == 1)
            return;
        // Refreshing here lets a plane switch made through avbroj show up while the object is
        // running.
        if (this.ReloadOnUpdate == 1)
            this.PlaneChoice = PlayerPrefs.GetInt("avbroj");
        foreach (var part in this.RightWingParts)
        {
            part.active = false;
            this.RightWingParts[PlayerPrefs.GetInt("dkrilo" + this.PlaneChoice.ToString("f0"))].active = true;
        }
        foreach (var part in this.lkrilo)
        {
            part.active = false;
            this.lkrilo[PlayerPrefs.GetInt("lkrilo" + this.PlaneChoice.ToString("f0"))].active = true;
        }
        foreach (var part in this.NoseParts)
        {
            part.active = false;
            this.NoseParts[PlayerPrefs.GetInt("kljun" + this.PlaneChoice.ToString("f0"))].active = true;
        }
        foreach (var part in this.TailParts)
        {
            part.active = false;
            this.TailParts[PlayerPrefs.GetInt("rep" + this.PlaneChoice.ToString("f0"))].active = true;
        }
        foreach (var part in this.RearWingParts)
        {
            part.active = false;
            this.RearWingParts[PlayerPrefs.GetInt("zkrilo" + this.PlaneChoice.ToString("f0"))].active = true;
        }
        foreach (var part in this.pogon)
        {
            part.active = false;
            this.pogon[PlayerPrefs.GetInt("pogon" + this.PlaneChoice.ToString("f0"))].active = true;
        }
        foreach (var part in this.oklop)
        {
            part.active = false;
            this.oklop[PlayerPrefs.GetInt("oklop" + this.PlaneChoice.ToString("f0"))].active = true;
        }
        foreach (var part in this.elisa)
        {
            part.active = false;
            this.elisa[PlayerPrefs.GetInt("elisa" + this.PlaneChoice.ToString("f0"))].active = true;
        }
        foreach (var part in this.propeler)
        {
            part.active = false;
            this.propeler[PlayerPrefs.GetInt("propeler" + this.PlaneChoice.ToString("f0"))].active = true;
        }
    }
    [RPC]
    public virtual void avio (int dk, int lk, int klj, int rp, int rpk)
    {
        // Every object tagged neprijatelj, except one named robot, receives the five indices
        // through SendMessage, in argument order dek, lek, klju, repi, repk.
        foreach (var enemy in GameObject.FindGameObjectsWithTag("neprijatelj"))
        {
            if (!(enemy.name == "robot"))
            {
                enemy.SendMessage("dek", dk);
                enemy.SendMessage("lek", lk);
                enemy.SendMessage("klju", klj);
                enemy.SendMessage("repi", rp);
                enemy.SendMessage("repk", rpk);
            }
        }
    }
}
