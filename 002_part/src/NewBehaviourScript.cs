using UnityEngine;
using System.Collections;
[System.Serializable]
public class NewBehaviourScript : MonoBehaviour {
	
	// Use this for initialization
    public virtual IEnumerator  Start (){
		
		       
        // The sphere collider is switched on 0.34 seconds after Start, not at spawn.
        yield return new WaitForSeconds (0.34f);
		
		((SphereCollider)gameObject.GetComponent(typeof(SphereCollider))).enabled = true;
		
		}

	// Update is called once per frame
    public virtual void  Update (){
	
	}
	
}
