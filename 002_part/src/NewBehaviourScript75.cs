/*
 * Moves this object to the position of the object named tut1, then destroys it 0.3 seconds later.
 */
using System;
using UnityEngine;
[Serializable]
public class NewBehaviourScript75 : MonoBehaviour
{
    public virtual System.Collections.IEnumerator Start ()
    {
        var target = GameObject.Find("tut1");
        this.transform.position = target.transform.position;
        yield return new WaitForSeconds(0.3f);
        Destroy(this.gameObject);
    }
    public virtual void Update ()
    {
    }
}
