/*
 * Shows handObjects 0, 1 and 2 in turn, switching every 3.7 s after a first wait of 1 s, then
 * destroys its own object 3.7 s after the last appears; the array needs at least three entries.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class rukee : MonoBehaviour
{
    public  GameObject[] handObjects;
    
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(1f);
        this.handObjects[0].active = true;
        yield return new WaitForSeconds(3.7f);
        this.handObjects[1].active = true;
        this.handObjects[0].active = false;
        yield return new WaitForSeconds(3.7f);
        this.handObjects[2].active = true;
        this.handObjects[1].active = false;
        yield return new WaitForSeconds(3.7f);
        UnityEngine.Object.Destroy(base.gameObject);
    }
    
    public virtual void Update()
    {
    }
}
