/*
 * At Start, renames its GameObject to the saved ime string with prat appended.
 */
using System;
using UnityEngine;
[Serializable]
public class NewBehaviourScript82 : MonoBehaviour
{
    public string PlayerName;
    public virtual void Start ()
    {
        this.name = PlayerPrefs.GetString("ime") + "prat";
    }
    public virtual void Update ()
    {
    }
}
