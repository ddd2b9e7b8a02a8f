/*
 * Turns an object to face a target it picks up by tag, and spins it slowly when close. Two
 * near-identical components share the code: SmoothLookAt1 searches for the tag held in nisan, and
 * SmoothLookAt2 searches for the MainCamera tag. Each LateUpdate runs in a fixed order: draw a
 * spin rate if one is needed, pick up the target, set damping and spin by distance, then aim. The
 * spin and the aim both write the rotation, so the slerp partly pulls back the spin each frame.
 */
using System;
using UnityEngine;
[AddComponentMenu("Camera-Control/Smooth Look At")]
[Serializable]
public class SmoothLookAt1 : MonoBehaviour
{
    public Transform target;
    public Transform TagTarget;
    public Transform toranj;
    /// <summary>
    /// Slerp rate per second. LateUpdate sets it to 8 inside 500 units and to 1.6 beyond 1500
    /// units, and leaves it unchanged between those distances.
    /// </summary>
    public float damping;
    public bool smooth;
    public string nisan;
    public int rot;
    /// <summary>
    /// 0 means a new spin rate must be drawn. It is set to 1 after the draw and goes back to 0
    /// while the target is beyond 1500 units.
    /// </summary>
    public int SpinReady;
    public SmoothLookAt1() : base()
    {
        damping = 6.0f;
        smooth = true;
    }
    public virtual void Start()
    {
    }
    public virtual void LateUpdate()
    {
        if (SpinReady == 0)
        {
            // The float is truncated toward zero to give whole degrees per second, so -37.8
            // becomes -37.
            rot = (int)UnityEngine.Random.Range(-50f, 50f);
            SpinReady = 1;
        }
        if (GameObject.FindGameObjectWithTag(nisan))
        {
            TagTarget = GameObject.FindGameObjectWithTag(nisan).transform;
            // The tagged object becomes the target only when it is closer than 2500 units. A
            // target already set is kept even after the tagged object moves farther away.
            if ((this.transform.position - TagTarget.position).magnitude >= 2500)
            {
            }
            else
            {
                target = TagTarget;
            }
        }
        if (target)
        {
            if ((this.transform.position - target.position).magnitude >= 500)
            {
            }
            else
            {
                damping = 8;
                // Rotates about local Y, scaled by frame time so that rot is a rate in degrees per
                // second.
                this.transform.Rotate(0, rot * Time.deltaTime, 0);
            }
            if ((this.transform.position - target.position).magnitude <= 1500)
            {
            }
            else
            {
                damping = 1.6f;
                this.transform.Rotate(0, 0, 0);
                // Cleared so the next frame draws a fresh spin rate. This repeats on every frame
                // while the target stays beyond 1500 units.
                SpinReady = 0;
            }
        }
        if (target)
        {
            if (smooth)
            {
                var lookPos = target.position - this.transform.position;
                var rotation = Quaternion.LookRotation(lookPos);
                // The slerp amount is deltaTime * damping. At 60 fps with damping 8 it is about
                // 0.13, so each frame closes about 13% of the remaining angle. Slerp clamps
                // amounts above 1.
                this.transform.rotation = Quaternion.Slerp(this.transform.rotation, rotation, Time.deltaTime * damping);
            }
            else
            {
                this.transform.LookAt(target);
            }
        }
    }
}
[AddComponentMenu("Camera-Control/Smooth Look At")]
[Serializable]
public class SmoothLookAt2 : MonoBehaviour
{
    public Transform target;
    public Transform TagTarget;
    public Transform toranj;
    public float damping;
    public bool smooth;
    public string nisan;
    public int rot;
    public int SpinReady;
    public SmoothLookAt2() : base()
    {
        damping = 6.0f;
        smooth = true;
    }
    public virtual void Start()
    {
    }
    public virtual void LateUpdate()
    {
        if (SpinReady == 0)
        {
            rot = (int)UnityEngine.Random.Range(-50f, 50f);
            SpinReady = 1;
        }
        // Same logic as SmoothLookAt1, but the tag is fixed to MainCamera rather than read from
        // nisan.
        if (GameObject.FindGameObjectWithTag("MainCamera"))
        {
            TagTarget = GameObject.FindGameObjectWithTag("MainCamera").transform;
            if ((this.transform.position - TagTarget.position).magnitude >= 2500)
            {
            }
            else
            {
                target = TagTarget;
            }
        }
        if (target)
        {
            if ((this.transform.position - target.position).magnitude >= 500)
            {
            }
            else
            {
                damping = 8;
                this.transform.Rotate(0, rot * Time.deltaTime, 0);
            }
            if ((this.transform.position - target.position).magnitude <= 1500)
            {
            }
            else
            {
                damping = 1.6f;
                this.transform.Rotate(0, 0, 0);
                SpinReady = 0;
            }
        }
        if (target)
        {
            if (smooth)
            {
                var lookPos = target.position - this.transform.position;
                var rotation = Quaternion.LookRotation(lookPos);
                this.transform.rotation = Quaternion.Slerp(this.transform.rotation, rotation, Time.deltaTime * damping);
            }
            else
            {
                this.transform.LookAt(target);
            }
        }
    }
}
