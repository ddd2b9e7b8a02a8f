/*
 * After jeld seconds, sets the speed of the animation named imean to sped.
 */
using System.Collections;
using UnityEngine;

public class animspeed : MonoBehaviour
{
public float jeld = 0.2f;
public string imean = "gore";
public float sped = 4;
IEnumerator Start () {
yield return new WaitForSeconds(jeld);
GetComponent<Animation>()[imean].speed = sped;
}

void Update () {

}
}
