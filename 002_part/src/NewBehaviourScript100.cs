/*
 * At Start, sets local x once from the screen's aspect ratio and keeps y and z.
 */
using UnityEngine;
[System.Serializable]
public class NewBehaviourScript100 : MonoBehaviour {
	
	public int factor;
	public float screenWidth;
    public float screenHeight;
    public float scaledX;
    
    
	// Use this for initialization
    public virtual void  Start (){
	screenWidth = Screen.width;
	screenHeight = Screen.height;

	// For example, factor 2 at 1920x1080 gives 2*25*1920/(1080*6) ≈ 14.8.
	scaledX = factor*25* screenWidth/ (screenHeight*6);
	
	transform.localPosition = new Vector3(scaledX, transform.localPosition.y, transform.localPosition.z);
	
	}
	
	// Update is called once per frame
    public virtual void  Update (){
	
	
	}
}
