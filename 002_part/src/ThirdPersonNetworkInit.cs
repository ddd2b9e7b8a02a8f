/*
 * The owned instance becomes the main camera's target through the SetTarget message. Remote copies
 * get a "Remote" suffix, and their controller and animation components are disabled.
 */
using UnityEngine;

[System.Serializable]
public class ThirdPersonNetworkInit : MonoBehaviour {
    public void OnNetworkInstantiate(NetworkMessageInfo msg) {
        if (GetComponent<NetworkView>().isMine) {
            Camera.main.SendMessage("SetTarget", transform);
        }
        else {
            name = name + "Remote";
            (GetComponent(typeof(ThirdPersonController)) as ThirdPersonController).enabled = false;
            (GetComponent(typeof(ThirdPersonSimpleAnimation)) as ThirdPersonSimpleAnimation).enabled = false;
        }
    }
}
