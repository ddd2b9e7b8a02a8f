using UnityEngine;

/// <summary>
/// Spawns the guns' bullets.
/// </summary>
public static class Spawner
{
	public static Object Spawn(GameObject prefab, Vector3 position, Quaternion rotation)
	{
		return Object.Instantiate(prefab, position, rotation);
	}
}
