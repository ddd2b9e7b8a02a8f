/*
 * Each frame, casts a ray forward up to razdaljina against the mask. While it hits, the object
 * spins at rates scaled by a random SpinSpeed between 1 and 3 and spawns HitEffectPrefab at the
 * hit point, one per frame.
 */
using UnityEngine;
 
public class NewBehaviourScript64oro : MonoBehaviour 
{
public Transform HitEffectPrefab;
public float razdaljina = 10;
public float SpinSpeed=3;
public LayerMask mask; 
public int HitCount;
public RaycastHit LastHit; 
public void  Start (){
SpinSpeed=Random.Range(1f,3f);
}
public void  Update (){ 
 var fwd = transform.TransformDirection (Vector3.forward); 
  if (Physics.Raycast (transform.position, fwd, out LastHit, razdaljina,mask.value)) 
   {transform.Rotate(-25*SpinSpeed*Time.deltaTime, 15*SpinSpeed*Time.deltaTime, 25*SpinSpeed*Time.deltaTime);
  var effect=(Transform)Instantiate(HitEffectPrefab);
  effect.position=LastHit.point; 
  
	}
}
}
