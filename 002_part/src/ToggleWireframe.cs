/*
 * Start applies isOn to wireframeCamera's Camera, then F2 flips its enabled state. isOn itself is
 * never updated by the toggle.
 */
using UnityEngine;

[System.Serializable]
public class ToggleWireframe : MonoBehaviour {
    public GameObject wireframeCamera;
    public bool isOn;
    public void Start() {
        wireframeCamera.GetComponent<Camera>().enabled = isOn;
    }
    public void Update() {
        bool checkOn = wireframeCamera.GetComponent<Camera>().enabled;
        if (Input.GetKeyDown(KeyCode.F2)) {
            wireframeCamera.GetComponent<Camera>().enabled = !checkOn;
        }
    }
}
