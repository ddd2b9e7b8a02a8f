/*
 * Disables itself when a ConnectGuiMasterServerglavn5 exists; otherwise Start opens a server for
 * up to 32 connections on listenPort, 25003 by default, with NAT punchthrough off and no
 * level-loaded message sent.
 */
using System;
using UnityEngine;

[Serializable]
public class ConnectGui4 : MonoBehaviour
{
    public string remoteIP;
    public int remotePort;
    public int listenPort;
    public string remoteGUID;
    public bool useNat;
    private string connectionInfo;
    public GUISkin gSkin;

    public ConnectGui4()
    {
        remoteIP = "192.168.173.186";
        remotePort = 25002;
        listenPort = 25003;
        remoteGUID = string.Empty;
        connectionInfo = string.Empty;
    }

    public virtual void Awake()
    {
        if ((ConnectGuiMasterServerglavn5) FindObjectOfType(typeof(ConnectGuiMasterServerglavn5))) enabled = false;
    }

    public virtual void Start() => Network.InitializeServer(32, listenPort, false);
}
