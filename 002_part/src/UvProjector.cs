using UnityEngine;

[System.Serializable]
public class UvProjector : MonoBehaviour {
	
	// Use this for initialization
	public void  Start (){
	
	// MeshFilter.mesh returns this object's own mesh instance, so shared meshes elsewhere keep
	// their UVs.
	Mesh mesh=GetComponent<MeshFilter>().mesh;
 
Vector3[] vertices=mesh.vertices;
Vector2[] uvs=new Vector2[vertices.Length];
for(var i=0; i<uvs.Length; i++){
 // This is a planar projection from above: world-size local X and Z become UV. A texture tiles
 // once per local unit when wrap is repeat.
 uvs[i]=new Vector2(vertices[i].x, vertices[i].z);
}
mesh.uv=uvs;
	}
	
	// Update is called once per frame
	public void  Update (){
	
	}
}
