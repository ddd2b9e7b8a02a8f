
/*
 * Runs a two-player lobby on Unity's legacy networking. It points the master server and NAT
 * facilitator at fixed endpoints, polls for hosts registered under gameName and, while LevelPrefix
 * is 0, draws a host button and a server list. Hosting starts a two-connection server, registers
 * it with a comment whose first two digits carry rank plus 11, and sends every peer a buffered
 * LoadLevel RPC. Joining reads that comment back into a preference. LevelPrefix, ConnectionStarted
 * and lolo are shared flags that hide the menu and stop host-list polling once a session begins.
 */
using System;
using System.Collections;
using UnityEngine;

[RequireComponent(typeof(NetworkView))]
[Serializable]
public class ConnectGuiMasterServerglavni : MonoBehaviour
{
    public Texture2D backdrop;
    public string gameName = "You must change this";
    public int serverPort = 25002;
    public string serv = "lala";
    private float timeoutHostList;
    /// <summary>
    /// Starting at -1000 makes the first Update request the host list at once, because
    /// realtimeSinceStartup is always greater than -1000 + 10 = -990.
    /// </summary>
    private float lastHostListRequest = -1000;
    private float hostListRefreshTimeout = 10f;
    public string disconnectedLevel = "pocetak";
    private ConnectionTesterStatus connectionTestResult = ConnectionTesterStatus.Undetermined;
    private bool filterNATHosts;
    private bool probingPublicIP;
    private bool doneTesting;
    private float timer;
    public bool useNat;
    private string koment;
    private object windowRect;
    /// <summary>
    /// Holds a boxed Rect, so OnGUI casts it back before passing it to GUILayout.Window and stores
    /// the returned Rect again.
    /// </summary>
    private object serverListRect;
    private bool hideTest;
    private string testMessage = "Undetermined NAT capabilities";
    private int lastLevelPrefix;
    public string levela;
    public int nivo = 1;
    public GUISkin gSkin;
    public int LevelPrefix;
    public int HostMode;
    public int ConnectionStarted;
    public string[] level;
    public string[] imelevel;
    public int IsHost;
    public int lolo;
    public string version = "kraj";
    public string ipadres;
    public int rank;
    public Texture ServerIcon;
    public Texture ClientIcon;
    public int WaitCounter;
    public float timili;
    public string levelko;
    public int ranvre = 12;
    public int DelayCounter;
    public int brter;
    public int PasswordFlag;
    public int testing;

    public virtual void Awake()
    {
        this.LevelPrefix = 0;
        // "lo" is cleared on wake and set to 1 only when this instance hosts.
        PlayerPrefs.SetInt("lo", 0);
        this.brter = PlayerPrefs.GetInt("nebo");
        MasterServer.ipAddress = "203.0.113.10";
        Network.natFacilitatorIP = "203.0.113.10";
        MasterServer.port = 23466;
        Network.natFacilitatorPort = 50005;
        // Keeps this object and its NetworkView alive across Application.LoadLevel, so the
        // LoadLevel coroutine can resume after the scene changes.
        UnityEngine.Object.DontDestroyOnLoad(this);
        // At 1920x1080 this gives x 128, y 135, width 1440 and height 675, using integer division
        // except for the height.
        this.serverListRect = new Rect(Screen.width / 15, Screen.height / 8, Screen.width - Screen.width / 4, Screen.height / 1.6f);
        this.connectionTestResult = Network.TestConnection();
        if (Network.HavePublicAddress())
        {
            Debug.Log("This machine has a public IP address");
        }
        else
        {
            Debug.Log("This machine has a private IP address");
        }
        // useNat is forced true whatever the test above found, and it is the flag later passed to
        // InitializeServer when hosting.
        this.useNat = true;
    }

    public virtual void Start()
    {
        // The integer overload of Random.Range excludes the maximum, so ranvre falls between 8 and
        // 32.
        this.ranvre = UnityEngine.Random.Range(8, 33);
        PlayerPrefs.SetInt("vreme", 0);
        PlayerPrefs.SetInt("poklon", 0);
        this.rank = PlayerPrefs.GetInt("rank");
    }

    public virtual void OnFailedToConnectToMasterServer(NetworkConnectionError info)
    {
        Debug.Log(info);
    }

    public virtual void ShutdownNetwork()
    {
        // Buffered RPCs for this view are removed first, so peers that connect later do not replay
        // them on the destroyed object.
        Network.RemoveRPCs(base.GetComponent<NetworkView>().viewID);
        Network.Destroy(base.gameObject);
    }

    public virtual void OnGUI()
    {
        if (gSkin)
        {
            GUI.skin = gSkin;
        }
        // Only the menu state gets the backdrop texture, so once LevelPrefix is set the
        // full-screen label draws nothing visible.
        GUIStyle backdropStyle = new GUIStyle();
        if (LevelPrefix == 0)
        {
            backdropStyle.normal.background = backdrop;
        }
        GUI.Label(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, backdropStyle);
        // Fonts scale with screen height. At 1080 px the text field is 43, buttons 54, the window
        // 36, boxes 29 and labels 45, all by integer division.
        gSkin.textField.fontSize = Screen.height / 25;
        gSkin.textArea.fontSize = 4;
        gSkin.button.fontSize = Screen.height / 20;
        gSkin.window.fontSize = Screen.height / 30;
        gSkin.box.fontSize = Screen.height / 37;
        gSkin.label.fontSize = Screen.height / 24;
        // After hosting, joining or a LoadLevel with a nonzero prefix, none of the menu is drawn.
        if (0 != LevelPrefix)
        {
            return;
        }
        GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), backdrop);
        // The server list appears only while disconnected and after the master server has returned
        // at least one host.
        if (Network.peerType == NetworkPeerType.Disconnected && MasterServer.PollHostList().Length != 0)
        {
            this.serverListRect = GUILayout.Window(1, (Rect)this.serverListRect, this.MakeClientWindow, "Server List");
        }
        // Once hosting or connecting has started, the Host Game button is hidden, so neither can
        // start twice.
        if (ConnectionStarted != 0)
        {
            return;
        }
        // At 1920x1080 the button sits at about x 1250, y 960, with width 519 and height 108.
        if (!GUI.Button(new Rect(14 * Screen.width / 21.5f, Screen.height - (Screen.height / 9), Screen.width / 3.7f, Screen.height / 10), "Host Game"))
        {
            return;
        }
        // lolo = 1 stops Update from requesting host lists, and LevelPrefix = 1 hides the menu on
        // the next OnGUI.
        this.ConnectionStarted = 1;
        this.LevelPrefix = 1;
        this.lolo = 1;
        PlayerPrefs.SetInt("avion", 0);
        PlayerPrefs.SetInt("singl", 0);
        // brter comes from the "nebo" preference (LevelSelect's map) and must be a valid index into level.
        this.levela = level[brter];
        string serverName = PlayerPrefs.GetString("ime") + " game";
        // The comment starts with rank + 11, so rank 5 gives "16" followed by the name. Joiners
        // parse exactly two digits, which holds only for rank from -1 to 88.
        this.koment = (rank + 11).ToString("f0") + PlayerPrefs.GetString("ime");
        this.serv = serverName;
        PlayerPrefs.SetInt("multip", 1);
        // The server accepts at most 2 connections.
        Network.InitializeServer(2, 50312, useNat);
        MasterServer.RegisterHost(gameName, serv, koment);
        PlayerPrefs.SetInt("load", 0);
        PlayerPrefs.SetInt("lo", 1);
        // Buffered RPCs in groups 0 and 1 are cleared before the new buffered LoadLevel is sent,
        // so late joiners receive only this level load.
        Network.RemoveRPCsInGroup(0);
        Network.RemoveRPCsInGroup(1);
        this.IsHost = 1;
        // AllBuffered runs LoadLevel on the host too, and clients that connect later get it on
        // arrival. That is how a joiner loads the host's level with prefix 1.
        base.GetComponent<NetworkView>().RPC("LoadLevel", RPCMode.AllBuffered, levela, LevelPrefix);
        Handheld.StartActivityIndicator();
        Debug.Log("Master Server Info:" + MasterServer.ipAddress + " :" + MasterServer.port);
    }

    public virtual void Update()
    {
        // Whenever the scene "oro pocetak" is loaded, the session is torn down: this networked
        // object is destroyed, the connection is closed and any registration is withdrawn.
        if (Application.loadedLevelName == "oro pocetak")
        {
            Network.Destroy(base.gameObject);
            Network.Disconnect();
            MasterServer.UnregisterHost();
        }
        // Host lists are requested at most once every hostListRefreshTimeout (10 s), and only
        // while lolo is 0. The timestamp advances only when a request is actually sent.
        if (Time.realtimeSinceStartup > lastHostListRequest + hostListRefreshTimeout)
        {
            if (lolo == 0)
            {
                MasterServer.RequestHostList(gameName);
                lastHostListRequest = Time.realtimeSinceStartup;
            }
        }
    }

    /// <summary>
    /// Maps the current connection test status to testMessage, useNat and doneTesting and must be
    /// called repeatedly. For PublicIPPortBlocked the first call starts a NAT test and a 10-second
    /// timer, and a later call after the timer gives up with useNat true. Each call re-reads
    /// Network.TestConnection at the top and sets testing to 1 at the end.
    /// </summary>
    public virtual void TestConnection()
    {
        connectionTestResult = Network.TestConnection();
        ConnectionTesterStatus connectionTesterStatus = connectionTestResult;
        if (connectionTesterStatus == ConnectionTesterStatus.Error)
        {
            testMessage = "Problem determining NAT capabilities";
            doneTesting = true;
        }
        else
        {
            if (connectionTesterStatus == ConnectionTesterStatus.Undetermined)
            {
                testMessage = "Undetermined NAT capabilities";
                // Undetermined means the test is still running, so doneTesting is reset and a
                // later call must check again.
                doneTesting = false;
            }
            else
            {
                if (connectionTesterStatus == ConnectionTesterStatus.PublicIPIsConnectable)
                {
                    testMessage = "Directly connectable public IP address.";
                    useNat = false;
                    doneTesting = true;
                }
                else
                {
                    if (connectionTesterStatus == ConnectionTesterStatus.PublicIPPortBlocked)
                    {
                        testMessage = "Non-connectble public IP address (port " + serverPort + " blocked), running a server is impossible.";
                        useNat = true;
                        if (!probingPublicIP)
                        {
                            Debug.Log("Testing if firewall can be circumvented");
                            connectionTestResult = Network.TestConnectionNAT();
                            probingPublicIP = true;
                            timer = Time.time + 10;
                        }
                        else
                        {
                            if (Time.time > timer)
                            {
                                probingPublicIP = false;
                                useNat = true;
                                doneTesting = true;
                            }
                        }
                    }
                    else
                    {
                        if (connectionTesterStatus == ConnectionTesterStatus.PublicIPNoServerStarted)
                        {
                            testMessage = "Public IP address but server not initialized, it must be started to check server accessibility. Restart connection test when ready.";
                        }
                        else
                        {
                            if (connectionTesterStatus == ConnectionTesterStatus.LimitedNATPunchthroughPortRestricted)
                            {
                                Debug.Log("LimitedNATPunchthroughPortRestricted");
                                testMessage = "Limited NAT punchthrough capabilities. Cannot connect to all types of NAT servers.";
                                useNat = true;
                                doneTesting = true;
                            }
                            else
                            {
                                if (connectionTesterStatus == ConnectionTesterStatus.LimitedNATPunchthroughSymmetric)
                                {
                                    Debug.Log("LimitedNATPunchthroughSymmetric");
                                    testMessage = "Limited NAT punchthrough capabilities. Cannot connect to all types of NAT servers. Running a server is ill adviced as not everyone can connect.";
                                    useNat = true;
                                    doneTesting = true;
                                }
                                else
                                {
                                     // Address-restricted and full-cone NATs are handled the same
                                     // way, with punchthrough enabled.
                                     if (
                                        connectionTesterStatus == ConnectionTesterStatus.NATpunchthroughAddressRestrictedCone
                                        || connectionTesterStatus == ConnectionTesterStatus.NATpunchthroughFullCone
                                    )
                                    {
                                        Debug.Log("NATpunchthroughAddressRestrictedCone || NATpunchthroughFullCone");
                                        testMessage = "NAT punchthrough capable. Can connect to all servers and receive connections from all clients. Enabling NAT punchthrough functionality.";
                                        useNat = true;
                                        doneTesting = true;
                                    }
                                    else
                                    {
                                        // Any other status leaves useNat and doneTesting as they
                                        // were.
                                        testMessage = "Error in test routine, got " + connectionTestResult;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        Debug.Log(connectionTestResult + " " + probingPublicIP + " " + doneTesting);
        testing = 1;
    }

    /// <summary>
    /// Window callback for the server list. Each host gets a horizontal row, but only hosts with
    /// fewer than 2 connected players get a label and a Connect button, so full hosts leave an
    /// empty row.
    /// </summary>
    public virtual void MakeClientWindow(int id)
    {
        GUILayout.Space(5);
        GUI.skin = gSkin;
        gSkin.label.fontSize = Screen.height / 26;
        gSkin.button.fontSize = Screen.height / 26;
        HostData[] hosts = MasterServer.PollHostList();
        for (int i = 0; i < hosts.Length; i++)
        {
            GUILayout.BeginHorizontal();
            string comment = hosts[i].comment;
            // Throws if the comment is shorter than two characters or does not start with two
            // digits. "16Player" gives 16.
            int rankCode = int.Parse(comment.Substring(0, 2));
            if (hosts[i].connectedPlayers < 2)
            {
                GUILayout.Space(5);
                // Drops the two-digit prefix, so "16Player" is shown as "Player".
                string hostLabel = comment.Substring(2, comment.Length - 2);
                GUILayout.Space(5);
                GUILayout.Label(hostLabel);
                GUILayout.Space(5);
                GUILayout.Space(5);
                GUILayout.FlexibleSpace();
                if (GUILayout.Button("Connect"))
                {
                    // LevelPrefix = 1 hides the lobby, and the level itself arrives through the
                    // host's buffered LoadLevel RPC.
                    Network.Connect(hosts[i]);
                    ConnectionStarted = 1;
                    this.LevelPrefix = 1;
                    PlayerPrefs.SetInt("avion", 1);
                    PlayerPrefs.SetInt("singl", 0);
                    // Stores rankCode - 10, which for "16Player" is 6, one more than the host's
                    // rank of 5.
                    PlayerPrefs.SetInt("protivnik", rankCode - 10);
                }
            }
            GUILayout.EndHorizontal();
        }
    }

    /// <summary>
    /// Sends OnNetworkLoadedLevel to every active GameObject. DontRequireReceiver lets objects
    /// without that method be skipped without error.
    /// </summary>
    public virtual void OnConnectedToServer()
    {
        GameObject[] gameObjects = (GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
        for (int i = 0; i < gameObjects.Length; i++)
        {
            gameObjects[i].SendMessage("OnNetworkLoadedLevel", SendMessageOptions.DontRequireReceiver);
        }
        PlayerPrefs.SetInt("multip", 1);
    }

    /// <summary>
    /// Sending in group 0 and the message queue are paused during the load, so no network messages
    /// reach objects from the old scene or arrive before the new one exists. Application.LoadLevel
    /// completes at the end of the frame, so two yields wait it out before messaging resumes and
    /// loaded objects are notified.
    /// </summary>
    [RPC]
    public virtual IEnumerator LoadLevel(string level, int fg)
    {
        this.LevelPrefix = fg;
        Handheld.StartActivityIndicator();
        Network.SetSendingEnabled(0, false);
        Network.isMessageQueueRunning = false;
        Application.LoadLevel(level);
        yield return null;
        yield return null;
        Network.isMessageQueueRunning = true;
        Network.SetSendingEnabled(0, true);
        GameObject[] gameObjects = (GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
        for (int i = 0; i < gameObjects.Length; i++)
        {
            gameObjects[i].SendMessage("OnNetworkLoadedLevel", SendMessageOptions.DontRequireReceiver);
        }
    }
}
