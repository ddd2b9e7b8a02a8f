using UnityEngine;

/// <summary>
/// The local player's control of a character; ThirdPersonNetworkInit switches it off on remote
/// copies. Nothing in the game calls it beyond that.
/// </summary>
public class ThirdPersonController : MonoBehaviour
{
}
