/*
 * Uses a coroutine to show the GUITexture at zero size for 0.5 s, then full screen for 2.5 s.
 * After that it spawns PlanePrefab, swaps the texture and destroys its own object.
 */
using UnityEngine;
using System.Collections;
 
public class NewBehaviourScript61 : MonoBehaviour 
{
public Texture2D textur;
public Transform PlanePrefab;
public IEnumerator Start (){
GetComponent<GUITexture>().pixelInset = new Rect (0,0,0,0); 
yield return new WaitForSeconds (0.5f);
GetComponent<GUITexture>().pixelInset = new Rect (0,0,Screen.width,Screen.height); 
yield return new WaitForSeconds (2.5f);
Instantiate(PlanePrefab);
GetComponent<GUITexture>().texture= textur;
Destroy(gameObject);}
public void  Update (){
}
}
