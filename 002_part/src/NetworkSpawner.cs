/*
 * On Start, creates one networked copy of PlanePrefab at the spawner's position and rotation, in
 * network group 4.
 */
using System;
using UnityEngine;

[Serializable]
public class NetworkSpawner : MonoBehaviour
{
    public GameObject[] avioni;

    public GameObject PlanePrefab;

    public virtual void Start()
    {
        Network.Instantiate(this.PlanePrefab, this.transform.position,
            this.transform.rotation, 4);
    }

    public virtual void Update()
    {
    }
}
