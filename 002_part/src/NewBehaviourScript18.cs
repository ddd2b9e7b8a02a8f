using UnityEngine;
[System.Serializable]
public class NewBehaviourScript18 : MonoBehaviour {
	
	
	// Use this for initialization
    public virtual void  Start (){
	
	}
	
	// Update is called once per frame
    public virtual void  Update (){
	
	// Reading material makes a per-renderer copy; its alpha is forced to 0 every frame.
	Material material = GetComponent<Renderer>().material;
	Color color = material.color;
	color.a=0;
	material.color = color;
	}
}
