using UnityEngine;
using System.Collections;
[System.Serializable]
public class NewBehaviourScript104 : MonoBehaviour {

	// Use this for initialization
    public virtual IEnumerator  Start ()
	{
		// Removed at once when tutor is positive; otherwise after 30 seconds.
		if(PlayerPrefs.GetInt("tutor")>0)
	Destroy (gameObject);

        
        yield return new WaitForSeconds (30);

Destroy (gameObject);
		}
	
	// Update is called once per frame
    public virtual void  Update ()
	{
		

	
	}
}
