/*
 * Spawns a single enemy clone at the "tut2" object once no "klon"-tagged object exists. Spawning
 * is enabled only in single-player mode or below rank 3.
 */
using UnityEngine;
using System.Collections;
 
public class NewBehaviourScript65 : MonoBehaviour 
{
public Transform PlanePrefab;
public Transform avisr;
public Transform clon;
public int CloneActive;
public int Mode=1;
public int Enabled;
public GameObject Target;
public void  Start (){
// The integer Random.Range excludes its maximum, so the stored value is 0 to 19.
PlayerPrefs.SetInt("imenep",Random.Range(0,20));
if (PlayerPrefs.GetInt("avion")==0) clon=PlanePrefab; else clon=avisr; 
if (PlayerPrefs.GetInt("singl")==1) this.Enabled=1;
if (PlayerPrefs.GetInt("rang")<3) this.Enabled=1;
}
public void  Update (){    
if (!Target) Target=GameObject.Find("tut2");
if(this.Enabled==0)return;
  // CloneActive blocks further requests until SpawnClone clears it.
  var klonr=GameObject.FindGameObjectsWithTag("klon"); if (klonr.Length<1 && this.CloneActive==0 && this.Enabled==1) {SendMessage("SpawnClone");this.CloneActive=1;}
}
public IEnumerator SpawnClone()
{var delay = Random.Range(3.0f, 12.0f);
  yield return new WaitForSeconds(delay);
	 Instantiate(clon,Target.transform.position,transform.rotation);
	yield return new WaitForSeconds(3);this.CloneActive=0;
}
}
