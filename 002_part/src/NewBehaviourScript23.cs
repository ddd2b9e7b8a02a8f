/*
 * Runs a timed sequence. After random delays, the propeller clip plays, then the left and right
 * wing clips each play for one second, and then the matching renderer is hidden. Smoke comes on
 * next, then fire, which later goes off, and the smoke goes off last. Update keeps crossfading to
 * idle and blending tres underneath.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class NewBehaviourScript23 : MonoBehaviour {
public GameObject krilo;
public GameObject krilo1;
public GameObject prop;
public GameObject smokeObject;
public GameObject vatra;
// Use this for initialization
public virtual IEnumerator Start () {
prop.active = true;
smokeObject.active = false;
vatra.active = false;
// Putting these three clips on layer 1 lets them override the layer-0 idle and tres clips that
// Update plays every frame.
GetComponent<Animation>()["levo"].layer=1;
GetComponent<Animation>()["desno"].layer=1;
GetComponent<Animation>()["propeler"].layer=1;
GetComponent<Animation>().wrapMode = WrapMode.Loop;
GetComponent<Animation>()["levo"].wrapMode = WrapMode.Once;
GetComponent<Animation>()["desno"].wrapMode = WrapMode.Once;
GetComponent<Animation>()["propeler"].wrapMode = WrapMode.Once;
// One random value in [1, 9] is drawn and reused for every variable wait. For example, ran 2 gives
// waits of 5, 6, 5 and 6 seconds.
float ran = Random.Range(1f, 9f);
yield return new WaitForSeconds (3+ran);
GetComponent<Animation>().Play("propeler");
yield return new WaitForSeconds (1);
	GetComponent<Animation>().Stop("propeler");
	prop.GetComponent<Renderer>().enabled = false;
	yield return new WaitForSeconds (4+ran);
	GetComponent<Animation>().Play("levo");
	yield return new WaitForSeconds (1);
	GetComponent<Animation>().Stop("levo");
	krilo.GetComponent<Renderer>().enabled = false;
yield return new WaitForSeconds (3+ran);
	GetComponent<Animation>().Play("desno");
	yield return new WaitForSeconds (1);
	GetComponent<Animation>().Stop("desno");
	krilo1.GetComponent<Renderer>().enabled = false;
	yield return new WaitForSeconds (4+ran);
	 smokeObject.active = true;
	yield return new WaitForSeconds (5);
	vatra.active = true;
	yield return new WaitForSeconds (8);
	vatra.active = false;
	yield return new WaitForSeconds (3);
	 smokeObject.active = false;
}

// Update is called once per frame
public virtual void Update () {
GetComponent<Animation>().CrossFade("idle");
 GetComponent<Animation>().Blend("tres");
}
}
