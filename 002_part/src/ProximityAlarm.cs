/*
 * Warns the owning peer when an obstacle is close ahead. State starts at 5, which keeps OnGUI
 * inactive, and becomes 0 after five seconds. Update raycasts along targ's forward direction. A
 * hit under distanc sets State 1 and raises gore on the okret component, and FlashWarning restores
 * both after 0.9 seconds. OnGUI draws the overlay and slows time while State is 1.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ProximityAlarm : MonoBehaviour
{
    public float distanc;

    public float distanc1;

    public Transform targ;

    public RaycastHit hit;

    public LayerMask mask;

    public int State;

    public Texture Overlay;

    public int PitchLimit;

    public ProximityAlarm()
    {
        this.distanc = 12f;
        this.distanc1 = 20f;
        this.State = 5;
        this.PitchLimit = -90;
    }

    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(5);
        this.State = 0;
    }

    public virtual void Update()
    {
        if (this.GetComponent<NetworkView>().isMine)
        {
            // The ray starts at this object's position but uses targ's forward direction, so targ
            // must be assigned.
            var forward = this.targ.TransformDirection(Vector3.forward);
            if (Physics.Raycast(this.transform.position, forward, 
                out this.hit, this.distanc1, this.mask.value))
            {
                // A hit between 12 and 20 units marks the caution state, 2.
                if (!(this.hit.distance >= this.distanc1) && !(this.hit.distance < this.distanc))
                    this.State = 2;
                if (!(this.hit.distance >= 
                    this.distanc))
                {
                    this.StartCoroutine(this.FlashWarning());
                    this.GetComponent<okret>().gore = 4000;
                    this.State = 1;
                }
            }
        }
    }

    public virtual IEnumerator FlashWarning()
    {
        // WaitForSeconds uses scaled time. With timeScale at 0.2 set by OnGUI, these 0.9 seconds
        // last about 4.5 real seconds.
        yield return new WaitForSeconds(0.9f);
        this.State = 0;
        this.GetComponent<okret>().gore = 1400;
    }

    public virtual void OnGUI()
    {
        if (this.State != 5)
            if (this.State == 1)
            {
                GUI.DrawTexture(new Rect(0, Screen.height / 3, Screen.width,
                    Screen.height / 8), this.Overlay);
                Time.timeScale = 0.2f;
            }
        else
            Time.timeScale = 1;
    }
}
