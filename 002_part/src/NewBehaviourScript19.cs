using UnityEngine;
using System.Collections;
[System.Serializable]
public class NewBehaviourScript19 : MonoBehaviour {
	
	
	public float destroy =3;
	
	// Use this for initialization
    public virtual IEnumerator  Start (){
	
        // Removes the object destroy seconds after Start, 3 by default.
        yield return new WaitForSeconds (destroy);
		Destroy (gameObject);
	
	}
	
	// Update is called once per frame
    public virtual void  Update (){
	
	
	}
}
