/*
 * Waits DelaySeconds (9 by default), then removes its own object and spawns raspad in its place.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class unisavobjas : MonoBehaviour
{
    public Transform raspad;

    public float DelaySeconds;

    public unisavobjas()
    {
        this.DelaySeconds = 9f;
    }

    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(this.DelaySeconds);
        // Destroy takes effect at the end of the frame, so the transform is still readable for the
        // spawn that follows.
        Destroy(this.gameObject);
        Instantiate(this.raspad, this.transform.position, this.transform.rotation);
    }

    public virtual void Update()
    {
    }
}
