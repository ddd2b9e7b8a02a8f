using UnityEngine;
/// <summary>
/// Both lifecycle methods are empty; the component itself carries no behaviour.
/// </summary>
[System.Serializable]
public class NewBehaviourScript13 : MonoBehaviour {
	
	
	// Use this for initialization
    public virtual void  Start (){
	
	}
	
	// Update is called once per frame
    public virtual void  Update (){
	
	}
}
