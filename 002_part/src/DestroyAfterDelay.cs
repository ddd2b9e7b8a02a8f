/*
 * Destroys its own game object once vrem seconds have passed after Start begins.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DestroyAfterDelay : MonoBehaviour {
	public float vrem = 10;
	// Use this for initialization
    public virtual IEnumerator  Start () {
		yield return new WaitForSeconds (vrem);
		Destroy(gameObject);
	
	}
}
