/*
 * Loops a run or idle animation chosen from vertical input, and overlays a one-shot shoot
 * animation on layer 1 when Fire1 is pressed.
 */
using UnityEngine;

public class ShootAnimator : MonoBehaviour
{
void Start () {
GetComponent<Animation>().wrapMode = WrapMode.Loop;
GetComponent<Animation>()["shoot"].wrapMode = WrapMode.Once;
GetComponent<Animation>()["shoot"].layer = 1;
GetComponent<Animation>().Stop();
}

void Update () {
if (Mathf.Abs(Input.GetAxis("Vertical")) > 0.4f)
GetComponent<Animation>().CrossFade("attackrun");
else
GetComponent<Animation>().CrossFade("idle");
if (Input.GetButtonDown("Fire1"))
GetComponent<Animation>().CrossFade("shoot");
}
}
