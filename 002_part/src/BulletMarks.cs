using UnityEngine;

/// <summary>
/// A bullet mark left where a shot hit: it takes the mark of the surface's hit type and sticks
/// to the object that was hit.
/// </summary>
public class BulletMarks : MonoBehaviour
{
	public Texture2D[] marks;
	public HitType hitType;

	public virtual void GenerateDecal(HitType type, GameObject hitObject)
	{
		hitType = type;
		if (marks != null && (int)type < marks.Length && GetComponent<Renderer>()) GetComponent<Renderer>().material.mainTexture = marks[(int)type];
		transform.parent = hitObject.transform;
	}
}
