using UnityEngine;
using System.Collections;
[System.Serializable]
public class NewBehaviourScript20 : MonoBehaviour {

	public Transform gren;
	public Transform raketa;
	// Use this for initialization
    public virtual IEnumerator  Start ()
	{

		   // After 3 seconds spawns gren and raketa once, both at this object's pose.
		   yield return new WaitForSeconds (3);
			Instantiate(gren , transform.position,transform.rotation);
			Instantiate(raketa , transform.position,transform.rotation);
	}
	
	// Update is called once per frame
    public virtual void  Update (){
	
	}
}
