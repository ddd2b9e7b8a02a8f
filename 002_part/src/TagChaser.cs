/*
 * Moves an object forward while turning; when any object tagged targetTag is within 55 units, it
 * faces it, slows to a crawl and enlarges the vatr particles. Idle settings are restored at the
 * start of every frame, so chase settings hold only while a target stays close.
 */
using System;
using UnityEngine;

[Serializable]
public class TagChaser : MonoBehaviour
{

public void Start () 
{

}

public float moveSpeed = 8;
public float rot = 7;
public string targetTag = "amerika";
public GameObject vatr;
public float idleVelocityZ = 4;

public float chaseVelocityZ = 43;
/// <summary>
/// Restores idle emitter speed, shrinking particles and full move speed; Update calls this before
/// checking targets.
/// </summary>
public void ga()
{

Vector3 velocity = vatr.GetComponent<EllipsoidParticleEmitter>().localVelocity;
velocity.z = idleVelocityZ;
vatr.GetComponent<EllipsoidParticleEmitter>().localVelocity = velocity;
vatr.GetComponent<ParticleAnimator>().sizeGrow = -1;
moveSpeed=8;

}

public void Update () 
{


ga();
foreach(GameObject imena in GameObject.FindGameObjectsWithTag(targetTag))
{
// With several targets within 55 units, the last one found is the one faced.
if((imena.transform.position - transform.position).magnitude<55)
{
Vector3 velocity = vatr.GetComponent<EllipsoidParticleEmitter>().localVelocity;
velocity.z = chaseVelocityZ;
vatr.GetComponent<EllipsoidParticleEmitter>().localVelocity = velocity;
vatr.GetComponent<ParticleAnimator>().sizeGrow = 4.3f;
transform.LookAt(imena.transform);
moveSpeed=0.2f;
}
}
transform.Translate(0,0,moveSpeed * Time.deltaTime);
transform.Rotate(0,rot * Time.deltaTime,0);


}
}
