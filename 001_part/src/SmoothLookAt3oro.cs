/*
 * Aims an object at a point offset above a tagged target, with distance bands setting how fast it
 * turns and when it spins. Start picks the tag from the avion preference, so that preference must
 * be saved before this component starts. When OffsetReady is 0, LateUpdate draws a random offset
 * and aim chance, then messages kl, which waits three seconds and clears OffsetReady for a new
 * draw.
 */
using System;
using System.Collections;
using UnityEngine;
[AddComponentMenu("Camera-Control/Smooth Look At")]
[Serializable]
public class SmoothLookAt3oro : MonoBehaviour
{
    public Transform target;
    public Transform TagTarget;
    public Transform toranj;
    public float damping;
    public float damp;
    public bool smooth;
    public int rot;
    public int SpinReady;
    public float rand;
    public int OffsetReady;
    public float dist;
    public string napad;
    public SmoothLookAt3oro() : base()
    {
        damping = 6.0f;
        damp = 0.8f;
        smooth = true;
        rand = 1;
        dist = 2;
    }
    public virtual void Start()
    {
        if (PlayerPrefs.GetInt("avion") == 1)
        {
            napad = "amerika";
        }
        else
        {
            napad = "srbija";
        }
    }
    public virtual void LateUpdate()
    {
        if (OffsetReady == 0)
        {
            rand = UnityEngine.Random.Range(0f, 10f);
            dist = UnityEngine.Random.Range(0f, 7f);
            OffsetReady = 1;
            SendMessage("kl");
        }
        if (SpinReady == 0)
        {
            rot = (int)UnityEngine.Random.Range(-50f, 50f);
            SpinReady = 1;
        }
        if (GameObject.FindGameObjectWithTag(napad))
        {
            TagTarget = GameObject.FindGameObjectWithTag(napad).transform;
            if ((this.transform.position - TagTarget.position).magnitude >= 17500)
            {
            }
            else
            {
                target = TagTarget;
            }
        }
        if (target)
        {
            // Inside 900 units, damping 0 freezes the aim and the object spins. The next check
            // overrides damping again between 500 and 900 units.
            if ((this.transform.position - target.position).magnitude >= 900)
            {
            }
            else
            {
                damping = 0;
                this.transform.Rotate(0, rot * Time.deltaTime, 0);
            }
            if ((this.transform.position - target.position).magnitude >= 17500)
            {
            }
            else
            {
                // Between 500 and 17500 units the aim slerps at damp and SpinReady is cleared.
                // From 500 to 900 units this means a new spin rate is drawn on every frame.
                if ((this.transform.position - target.position).magnitude <= 500)
                {
                }
                else
                {
                    damping = damp;
                    SpinReady = 0;
                }
            }
        }
        // The aim is applied only while rand is below 4, which is about 40% of draws from 0 to 10.
        if (target && smooth && rand < 4)
        {
            // The aim point is raised and shifted by dist. With dist 2, the aim point is target +
            // (10, 40, 12).
            var lookPos = target.position + new Vector3(5 * dist, 20 * dist, 6 * dist) - this.transform.position;
            var rotation = Quaternion.LookRotation(lookPos);
            this.transform.rotation = Quaternion.Slerp(this.transform.rotation, rotation, Time.deltaTime * damping);
        }
    }
    public virtual IEnumerator kl()
    {
        yield return new WaitForSeconds(3);
        OffsetReady = 0;
    }
}
