/*
 * Start and Update are empty, so attaching this component adds no behavior.
 */
using UnityEngine;

public class zero1 : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
}
