/*
 * Replaces this object with a local ExplosionPrefab on any collision, but only while getUserInput
 * is true. SetEnableUserInput toggles that flag.
 */
using System;
using UnityEngine;

[Serializable]
public class SimpleExploder : MonoBehaviour
{
    public Transform ExplosionPrefab;

    public bool getUserInput;

    public SimpleExploder()
    {
        this.getUserInput = true;
    }

    public virtual void SetEnableUserInput(bool enableInput)
    {
        this.getUserInput = enableInput;
    }

    public virtual void Start()
    {
    }

    public virtual void OnCollisionEnter()
    {
        if (this.getUserInput)
        {
            var eksplozija = (Transform)Instantiate(this.ExplosionPrefab,
                this.transform.position, this.transform.rotation);
            // Destroy is deferred to the end of the frame, which is why the position used for the
            // explosion above is still valid.
            Destroy(this.gameObject);
        }
    }
}
