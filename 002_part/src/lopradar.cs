using UnityEngine;

[System.Serializable]
public class lopradar : MonoBehaviour {
	public Transform target;
	public float BaseScale;
	/// <summary>
	/// BaseScale is 250 by default, before Start adds the radar upgrade.
	/// </summary>
	public lopradar() {
		BaseScale=250;
	}
	// Use this for initialization
	public void  Start (){
	// Integer division happens before the float add. At RADAR 1 the bonus is 0, and at RADAR 7 it
	// is 450, giving 700. A stored 0 (unset) gives -450/6 = -75, so BaseScale becomes 175.
	BaseScale=BaseScale+450*(PlayerPrefs.GetInt("RADAR")-1)/6;
	}
	
	// Update is called once per frame
	public void  Update (){
	if(target){
	// Scale grows linearly with the target's height. At y = -2000 it is 0, and at y = 1500 it is
	// 1, giving the full BaseScale.
	var visina=(target.position.y+2000)/3500;
	transform.localScale=new Vector3(BaseScale*visina,BaseScale*visina,BaseScale*visina);
	}
	}
}
