using UnityEngine;

/// <summary>
/// The local player's character animation; ThirdPersonNetworkInit switches it off on remote
/// copies. Nothing in the game calls it beyond that.
/// </summary>
public class ThirdPersonSimpleAnimation : MonoBehaviour
{
}
