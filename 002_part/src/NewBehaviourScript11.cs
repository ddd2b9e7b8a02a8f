/*
 * Lets callers set a GUIText label's text and its x and y pixel offsets. Each call is ignored
 * while getUserInput is false, which SetEnableUserInput switches.
 */
using UnityEngine;
[System.Serializable]
public class NewBehaviourScript11 : MonoBehaviour {
	
	public GUIText label;

	public bool getUserInput = true;

	public virtual void SetEnableUserInput (bool enableInput)
	{
		getUserInput = enableInput;
	}
	// Use this for initialization
    public virtual void  Start (){
	
	
	}
	
	public virtual void ime(string ime){
		
		if(getUserInput)
			
			label.text = ime;
		}
	
	public virtual void posx(float x){
		
		if(getUserInput)
			
			label.pixelOffset = new Vector2(x, label.pixelOffset.y);
		}
	public virtual void posy(float y){
		
		if(getUserInput)
			
			label.pixelOffset = new Vector2(label.pixelOffset.x, y);
		}
	
	
}
