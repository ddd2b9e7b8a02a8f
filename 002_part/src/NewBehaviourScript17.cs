using UnityEngine;
[System.Serializable]
public class NewBehaviourScript17 : MonoBehaviour {
	
	
	// Use this for initialization
    public virtual void  Start (){
	
	}
	
	// Update is called once per frame
    public virtual void  Update (){
		// Needs a clip named Default Take; its speed is reset to 4.4 every frame.
		GetComponent<Animation>()["Default Take"].speed=4.4f;
	
	}
}
