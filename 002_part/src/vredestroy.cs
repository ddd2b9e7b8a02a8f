/*
 * Destroys its own object vre seconds after Start, 3 by default.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class vredestroy : MonoBehaviour
{
    public int vre;

    public vredestroy()
    {
        this.vre = 3;
    }

    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(this.vre);
        Destroy(this.gameObject);
    }

    public virtual void Update()
    {
    }
}
