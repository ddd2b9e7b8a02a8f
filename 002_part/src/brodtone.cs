/*
 * Plays a timed sequence in scaled time. Three explosions go off at the meseks points, then brod
 * starts rotating at 2.6 s. From 7.9 s the object moves along local Y at dole per second, and it
 * is destroyed at 30.2 s.
 */
using UnityEngine;
using System.Collections;

public class brodtone : MonoBehaviour {
public GameObject Explosion;
public GameObject SecondExplosion;
public Transform meseks;
public Transform meseks1;
public Transform meseks2;
public int Stage;
public Transform brod;
public float rot = 5;
public float dole = 10;

	 IEnumerator  Start (){
	 yield return new WaitForSeconds (0.5f);
	 Instantiate(Explosion,meseks.position,transform.rotation);
	 yield return new WaitForSeconds (0.8f);
	 Instantiate(SecondExplosion,meseks1.position,transform.rotation);
	 yield return new WaitForSeconds (1.3f);
	 Stage=1;
	 Instantiate(Explosion,meseks2.position,transform.rotation);
	 yield return new WaitForSeconds (5.3f);
	 Stage=2;
	 yield return new WaitForSeconds (22.3f);
	 Destroy(gameObject);
	}
	 void  Update (){
	 if(Stage>0)brod.Rotate(rot*Time.deltaTime,0,rot*Time.deltaTime*3);
	 if(Stage==2)transform.Translate(0, dole * Time.deltaTime,0);
	}
}
