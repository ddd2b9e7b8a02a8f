/*
 * Component whose Start and Update both do nothing.
 */
using UnityEngine;

public class PlaceholderBehaviour : MonoBehaviour
{
void Start () {

}

void Update () {

}
}
