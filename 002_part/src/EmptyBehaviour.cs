/*
 * An empty component: Start and Update do nothing.
 */
using UnityEngine;

public class EmptyBehaviour : MonoBehaviour
{
void Start () {

}

void Update () {

}
}
