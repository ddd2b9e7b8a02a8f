/*
 * Shows the stored fleet: it activates the carrier matching stored "nosac" 100, 101 or 102, then
 * spawns each ship type saved for slots 0 to 19. It removes itself once more than one "mokro"
 * object exists.
 */
using System;
using UnityEngine;

[Serializable]
public class flotapokaz : MonoBehaviour
{
	public string[] brodiav;
	public Transform[] brodoviavioni;
	public GameObject[] nosaci;
	public float scal = 0.01f;
	
	void Start()
	{
		if (PlayerPrefs.GetInt("nosac") == 100)
			this.nosaci[0].active = true;
		
		if (PlayerPrefs.GetInt("nosac") == 101)
			this.nosaci[1].active = true;
		
		if (PlayerPrefs.GetInt("nosac") == 102)
			this.nosaci[2].active = true;
		
		var xax = -20000;
		var znak = 1;
		for (int i = 0; i < 20; i++)
		{
			for (int j = 0; j < 8; j++)
			{
				// A stored x of 0 marks an empty slot, so no ship is spawned at x 0.
				if (PlayerPrefs.GetInt(i.ToString("f0") + brodiav[j] + "x") != 0)
				{
					// All axes are scaled: x 1000 and z 500 give (10, 0.01 times the prefab's y,
					// -195).
					var br = Instantiate(brodoviavioni[j], new Vector3(PlayerPrefs.GetInt(i.ToString("f0") + brodiav[j] + "x"), brodoviavioni[j].position.y, PlayerPrefs.GetInt(i.ToString("f0") + brodiav[j] + "z") * znak + xax) * scal, brodoviavioni[j].rotation);
					br.transform.SetParent(gameObject.transform);
				}
			}
		}
	}
	
	void Update()
	{
		GameObject[] mo = GameObject.FindGameObjectsWithTag("mokro");
		if (mo.Length > 1)
			Destroy(gameObject);
	}
}
