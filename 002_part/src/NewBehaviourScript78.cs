/*
 * Keeps this component alive across scene loads and quits the application while the Home key is
 * held.
 */
using System;
using UnityEngine;
[Serializable]
public class NewBehaviourScript78 : MonoBehaviour
{
    public virtual void Awake ()
    {
        DontDestroyOnLoad(this);
    }
    public virtual void Update ()
    {
        if (Input.GetKey(KeyCode.Home))
            Application.Quit();
    }
}
