/*
 * After Start finds the object named TargetName, each frame casts a ray forward up to Range
 * against mask's layers. OnGUI draws texcrv at poza while it hits.
 */
using UnityEngine;

[System.Serializable]
public class markeri : MonoBehaviour {
	public RaycastHit Hit;
	public LayerMask mask;
	public Texture texzel;
	public Texture texcrv;
	public float angle=30f;
	public Vector3 poza;
	public int HitState;
	public float Interval=0.5f;
	public new Camera camera;
	public int Range=12000;
	public GameObject CameraObject;
	public GameObject nisan;
	public string TargetName="pucanjesr";
	// Use this for initialization
	public void  Start (){
	nisan=GameObject.Find(TargetName);
	
	}
	
	// Update is called once per frame
	public void  Update (){
	if(nisan){
	var forward = transform.TransformDirection(Vector3.forward);
	
	if (Physics.Raycast(transform.position, forward, out Hit, Range, mask.value)) HitState=1;
	else HitState=0;
	}
	
	}
	public void  OnGUI (){
	// The square is height/20 wide and offset by half that, so at height 800 a 40-pixel mark sits
	// centred on poza.
	if(HitState==1) GUI.DrawTexture(new Rect (poza.x-Screen.height/40, poza.y-Screen.height/40, Screen.height/20, Screen.height/20), texcrv);
	}
}
