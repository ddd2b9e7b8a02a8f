/*
 * Starts a server as soon as it starts, unless a ConnectGuiMasterServerglavn5 exists. It then
 * sends OnNetworkLoadedLevel to the scene's GameObjects so their scripts can spawn networked
 * objects, and sends the same message again when connected to a server as a client. On disconnect
 * it reloads the current level, or passes the event to the lobby component when this one is
 * disabled.
 */
using System;
using UnityEngine;

[Serializable]
public class ConnectGui2 : MonoBehaviour
{
    public string remoteIP;
    public int remotePort;
    public int listenPort;
    public string remoteGUID;
    public bool useNat;
    private string connectionInfo;
    public GUISkin gSkin;

    public ConnectGui2()
    {
        remoteIP = "192.168.173.186";
        remotePort = 25002;
        listenPort = 25002;
        remoteGUID = string.Empty;
        connectionInfo = string.Empty;
    }

    public virtual void Awake()
    {
        // Stays disabled when the master server lobby exists, and disconnects are then passed to
        // its level loading.
        if ((ConnectGuiMasterServerglavn5) FindObjectOfType(typeof(ConnectGuiMasterServerglavn5))) enabled = false;
    }

    public virtual void Start()
    {
        // Accepts up to 32 connections on listenPort; useNat also decides whether
        // OnServerInitialized logs the GUID.
        Network.InitializeServer(32, listenPort, useNat);
        var objects = (GameObject[]) FindObjectsOfType(typeof(GameObject));
        // DontRequireReceiver lets objects without the handler be skipped without an error, and
        // FindObjectsOfType returns only active objects, so inactive ones never receive the
        // message.
        for (int ctr = 0, len = objects.Length; ctr < len; ctr++) objects[ctr].SendMessage("OnNetworkLoadedLevel", SendMessageOptions.DontRequireReceiver);
    }

    public virtual void OnServerInitialized()
    {
        if (useNat)
        {
            Debug.Log("==> GUID is " + Network.player.guid + ". Use this on clients to connect with NAT punchthrough.");
        }

        Debug.Log("==> Local IP/port is " + Network.player.ipAddress + "/" + Network.player.port + ". Use this on clients to connect directly.");
    }

    public virtual void OnConnectedToServer()
    {
        var objects = (GameObject[]) FindObjectsOfType(typeof(GameObject));
        for (int ctr = 0, len = objects.Length; ctr < len; ctr++) objects[ctr].SendMessage("OnNetworkLoadedLevel", SendMessageOptions.DontRequireReceiver);
    }

    public virtual void OnDisconnectedFromServer()
    {
        // enabled is false only when Awake found the lobby component, so the else branch relies on
        // it still being in the scene.
        if (enabled) Application.LoadLevel(Application.loadedLevel);
        else ((ConnectGuiMasterServerglavn5) FindObjectOfType(typeof(ConnectGuiMasterServerglavn5))).OnDisconnectedFromServer();
    }
}
