/*
 * Sets the attached Animation's okret clip to play at ten times speed on Awake.
 */
using UnityEngine;
[System.Serializable]
public class NewBehaviourScript106 : MonoBehaviour {
	
	private Animation anim;
	// Use this for initialization
    public virtual void Awake (){
	anim = GetComponent<Animation>();
	anim["okret"].speed=10;

	}
	
}
