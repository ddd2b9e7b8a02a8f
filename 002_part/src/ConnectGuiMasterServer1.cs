/*
 * Runs a multiplayer lobby built with Unity's immediate-mode GUI and legacy networking. It polls a
 * NAT connection test each frame until the result settles, lists hosts fetched from the master
 * server, and lets the player either start and register a server or join a listed one, with a
 * password prompt when the host asks for it. OnGUI chooses which window to draw from the flags
 * showServerWindow, showInfoWindow and passwordView, and the buttons flip those flags through the
 * small show and hide methods. Awake must run before the first OnGUI, because it creates the
 * window rectangles that OnGUI casts back to Rect. Starting or joining a game clears showGUI,
 * which hides the whole lobby.
 */
using System;
using System.Runtime;
using UnityEngine;
using System.Text.RegularExpressions;

[System.Serializable]
public class ConnectGuiMasterServer1 : MonoBehaviour
{
	/// <summary>
	/// gameName is the key for both RequestHostList and RegisterHost, so the list only shows hosts
	/// registered under this same name.
	/// </summary>
	private string gameName = "battle for serbia";

	private int serverPort = 25003;

	/// <summary>
	/// Holds the text-field copy of the port. It is parsed into serverPort only when Connect is
	/// pressed in the server window; maxPlayersS works the same way for maxPlayers.
	/// </summary>
	private string userServerPort;

	private int maxPlayers = 10;

	private string maxPlayersS;

	/// <summary>
	/// Serves as both the server window's title and its error line; the Back button puts the title
	/// back.
	/// </summary>
	private string serverString = "Create Server";

	private string serverListString = "Choose Game Server";

	/// <summary>
	/// While true, the three game-mode buttons are drawn under the mode button.
	/// </summary>
	private bool listIt = false;

	private string currentMode = "destroy base";

	/// <summary>
	/// Holds 1, 2 or 3 and is sent as the host comment string. MakeInfoWindow names "1" and "2" and
	/// shows every other value as the third mode.
	/// </summary>
	private int pickedMode = 1;

	private string password = string.Empty;

	private string serverName = string.Empty;

	private Vector2 scrollPosition = Vector2.zero;

	private bool passwordView = false;

	/// <summary>
	/// connectionPassword is what the prompt's text field holds; pass is copied from it only when
	/// the prompt's Connect is pressed, and is then handed to Network.Connect.
	/// </summary>
	private string pass = string.Empty;

	private string connectionPassword = string.Empty;

	public HostData datax;

	public HostData[] data;

	public bool usePas;

	/// <summary>
	/// Holds the host chosen by a row's Connect or "+" button; the info window and the password
	/// prompt both read it.
	/// </summary>
	private HostData connectionEl;

	private bool showInfoWindow = false;

	private float timeoutHostList = 0;

	/// <summary>
	/// Starting at -1000 makes realtimeSinceStartup &gt; -1000 + 10 true at once, so the first list
	/// request goes out without a click.
	/// </summary>
	private float lastHostListRequest = - 1000.0f;

	private float hostListRefreshTimeout = 10.0f;

	private ConnectionTesterStatus connectionTestResult = ConnectionTesterStatus.Undetermined;

	private bool filterNATHosts = false;

	/// <summary>
	/// probingPublicIP and timer drive the one-time NAT probe in the blocked-port case of
	/// TestConnection.
	/// </summary>
	private bool probingPublicIP = false;

	/// <summary>
	/// Update keeps calling TestConnection while this is false.
	/// </summary>
	private bool doneTesting = false;

	private float timer = 0.0f;

	private bool useNat = false;

	/// <summary>
	/// The rectangles are kept as boxed Rect values set in Awake; OnGUI unboxes them and stores the
	/// dragged result back.
	/// </summary>
	private object windowRect;

	private object serverListRect;

	private object passwordWindow;

	/// <summary>
	/// hideTest and testMessage feed MakeWindow; every TestConnection call rewrites testMessage.
	/// </summary>
	private bool hideTest = false;

	private string testMessage = "Undetermined NAT capabilities";

	public GUISkin gSkin;

	private bool showGUI = true;

	private bool showServerWindow = false;

	/// <summary>
	/// Seeds the text fields from the numeric defaults, so the form first shows 25003 and 10.
	/// </summary>
	public ConnectGuiMasterServer1()
	{
		userServerPort = serverPort.ToString();
		maxPlayersS = maxPlayers.ToString();
	}
	
 	public virtual void OnFailedToConnectToMasterServer(NetworkConnectionError info)
	{
		Debug.Log(info);
	}
	
 	public virtual void OnFailedToConnect(NetworkConnectionError info)
	{
		Debug.Log(info);
		// The lobby comes back, so another host or password can be tried.
		showGUI = true;
	}
	
 	public virtual void showPassword()
	{
		passwordView = true;
	}
	
 	public virtual void hidePassword()
	{
		passwordView = false;
	}
	
 	public virtual void showServer()
	{
		showServerWindow = true;
	}
	
 	public virtual void hideServer()
	{
		showServerWindow = false;
	}
	
 	/// <summary>
 	/// Windows are drawn by priority: the server form first, else the info window, else the server
 	/// list with its optional password prompt. The list is drawn only while disconnected. The form
 	/// and the info window share id 0 and windowRect, so at most one of them is drawn.
 	/// </summary>
 	public virtual void OnGUI()
	{
		if (showGUI)
		{
			if (gSkin)
			{
				GUI.skin = gSkin;
			}
			if (showServerWindow)
			{
				windowRect = GUI.Window(0, ((Rect)windowRect), new GUI.WindowFunction(this.MakeServerWindow), serverString);
			}
			else
			{
				if (showInfoWindow)
				{
					windowRect = GUI.Window(0, ((Rect)windowRect), new GUI.WindowFunction(this.MakeInfoWindow), "Server Info");
				}
				else
				{
					if (Network.peerType == NetworkPeerType.Disconnected)
					{
						serverListRect = GUI.Window(1, ((Rect)serverListRect), new GUI.WindowFunction(this.MakeServerListWindow), serverListString);
						if (passwordView)
						{
							// The prompt is drawn after the list and brought to the front, so it
							// overlaps the list and gets the clicks.
							passwordWindow = GUI.Window(2, ((Rect)passwordWindow), new GUI.WindowFunction(this.MakePasswordWindow), "Enter Password:");
							GUI.BringWindowToFront(2);
						}
						if (GUI.Button(new Rect(Screen.width * 0.02f, Screen.height * 0.02f, Screen.width * 0.2f, Screen.height * 0.17f), "Start Server"))
						{
							showServer();
						}
						// A refresh fires on a click or once the timeout has passed. For example,
						// a request at 5.0 s makes the next automatic one come just after 15.0 s.
						// Updating the timestamp stops repeat requests on later GUI passes.
						if (GUI.Button(new Rect(Screen.width * 0.02f, Screen.height * 0.2f, Screen.width * 0.2f, Screen.height * 0.17f), "Refresh Servers") || Time.realtimeSinceStartup > lastHostListRequest + hostListRefreshTimeout)
						{
							MasterServer.RequestHostList(gameName);
							lastHostListRequest = Time.realtimeSinceStartup;
						}
					}
				}
			}
		}
	}
	
 	public virtual void Awake()
	{
		// Sizes are fractions of the screen at start-up. On 1280x720 the prompt sits at (384, 144)
		// and is 512 by 432.
		passwordWindow = new Rect(Screen.width * 0.3f, Screen.height * 0.2f, Screen.width * 0.4f, Screen.height * 0.6f);
		windowRect = new Rect(0, 0, Screen.width, Screen.height);
		serverListRect = new Rect(Screen.width * 0.25f, 0, Screen.width * 0.75f, Screen.height);
		// This first result is replaced by Update's first call to TestConnection.
		connectionTestResult = Network.TestConnection();
		if (Network.HavePublicAddress())
		{
			Debug.Log("This machine has a public IP address");
		}
		else
		{
			Debug.Log("This machine has a private IP address");
		}
	}
	
 	public virtual void Update()
	{
		if (!doneTesting)
		{
			TestConnection();
		}
	}
	
 	/// <summary>
 	/// Each call polls the connection test and maps its status to testMessage, useNat and
 	/// doneTesting. Undetermined, PublicIPNoServerStarted and the default case leave doneTesting
 	/// false, so polling goes on.
 	/// </summary>
 	public virtual void TestConnection()
	{
		connectionTestResult = Network.TestConnection();
		switch (connectionTestResult)
		{
			case ConnectionTesterStatus.Error:
			{
				testMessage = "Problem determining NAT capabilities";
				doneTesting = true;
				break;
			}
			case ConnectionTesterStatus.Undetermined:
			{
				testMessage = "Undetermined NAT capabilities";
				doneTesting = false;
				break;
			}
			case ConnectionTesterStatus.PublicIPIsConnectable:
			{
				testMessage = "Directly connectable public IP address.";
				useNat = false;
				doneTesting = true;
				break;
			}
			case ConnectionTesterStatus.PublicIPPortBlocked:
			{
				// The first call with this status starts a NAT test and sets a deadline 10 s ahead
				// in game time. Later calls that still get this status wait for that deadline and
				// then settle on useNat = true. For example, a probe started at 3.0 s ends on the
				// first call after 13.0 s.
				testMessage = "Non-connectble public IP address (port " + serverPort + " blocked), running a server is impossible.";
				useNat = false;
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
				break;
			}
			case ConnectionTesterStatus.PublicIPNoServerStarted:
			{
				testMessage = "Public IP address but server not initialized, it must be started to check server accessibility. Restart connection test when ready.";
				break;
			}
			case ConnectionTesterStatus.LimitedNATPunchthroughPortRestricted:
			{
				Debug.Log("LimitedNATPunchthroughPortRestricted");
				testMessage = "Limited NAT punchthrough capabilities. Cannot connect to all types of NAT servers.";
				useNat = true;
				doneTesting = true;
				break;
			}
			case ConnectionTesterStatus.LimitedNATPunchthroughSymmetric:
			{
				Debug.Log("LimitedNATPunchthroughSymmetric");
				testMessage = "Limited NAT punchthrough capabilities. Cannot connect to all types of NAT servers. Running a server is ill adviced as not everyone can connect.";
				useNat = true;
				doneTesting = true;
				break;
			}
			case ConnectionTesterStatus.NATpunchthroughAddressRestrictedCone:
			case ConnectionTesterStatus.NATpunchthroughFullCone:
			{
				Debug.Log("NATpunchthroughAddressRestrictedCone || NATpunchthroughFullCone");
				testMessage = "NAT punchthrough capable. Can connect to all servers and receive connections from all clients. Enabling NAT punchthrough functionality.";
				useNat = true;
				doneTesting = true;
				break;
			}
			default:
			{
				testMessage = "Error in test routine, got " + connectionTestResult;
				break;
			}
		}
	}
	
 	public virtual void dontListIt()
	{
		listIt = false;
	}
	
 	public virtual void justListIt()
	{
		listIt = true;
	}
	
 	/// <summary>
 	/// Choosing a mode also collapses the mode list.
 	/// </summary>
 	public virtual void setGameMode(string name, int id)
	{
		currentMode = name;
		pickedMode = id;
		dontListIt();
	}
	
 	public virtual void MakeServerWindow(int id)
	{
		GUI.Label(new Rect(Screen.width * 0.03f, Screen.height * 0.07f, Screen.width * 0.2f, Screen.height * 0.1f), "Server name: ");
		serverName = GUI.TextField(new Rect(Screen.width * 0.17f, Screen.height * 0.07f, Screen.width * 0.5f, Screen.height * 0.1f), serverName);
		GUI.Label(new Rect(Screen.width * 0.03f, Screen.height * 0.2f, Screen.width * 0.2f, Screen.height * 0.1f), "Enter port: ");
		userServerPort = GUI.TextField(new Rect(Screen.width * 0.17f, Screen.height * 0.2f, Screen.width * 0.1f, Screen.height * 0.1f), userServerPort);
		GUI.Label(new Rect(Screen.width * 0.3f, Screen.height * 0.2f, Screen.width * 0.5f, Screen.height * 0.1f), "(" + serverPort.ToString() + " by default)");
		GUI.Label(new Rect(Screen.width * 0.03f, Screen.height * 0.33f, Screen.width * 0.5f, Screen.height * 0.1f), "Enter max allowed number of players: ");
		maxPlayersS = GUI.TextField(new Rect(Screen.width * 0.55f, Screen.height * 0.33f, Screen.width * 0.07f, Screen.height * 0.1f), maxPlayersS);
		GUI.Label(new Rect(Screen.width * 0.67f, Screen.height * 0.33f, Screen.width * 0.5f, Screen.height * 0.1f), "(10 is max)");
		GUI.Label(new Rect(Screen.width * 0.03f, Screen.height * 0.46f, Screen.width * 0.2f, Screen.height * 0.1f), "Enter pass: ");
		password = GUI.TextField(new Rect(Screen.width * 0.17f, Screen.height * 0.46f, Screen.width * 0.3f, Screen.height * 0.1f), password);
		GUI.Label(new Rect(Screen.width * 0.5f, Screen.height * 0.46f, Screen.width * 0.5f, Screen.height * 0.1f), "(20 characters max)");
		GUI.Label(new Rect(Screen.width * 0.03f, Screen.height * 0.59f, Screen.width * 0.3f, Screen.height * 0.1f), "Choose game mode: ");
		if (GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.59f, Screen.width * 0.3f, Screen.height * 0.1f), currentMode))
		{
			if (!listIt)
			{
				justListIt();
			}
			else
			{
				dontListIt();
			}
		}
		if (listIt)
		{
			if (GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.69f, Screen.width * 0.3f, Screen.height * 0.1f), "destroy base"))
			{
				setGameMode("destroy base", 1);
			}
			if (GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.79f, Screen.width * 0.3f, Screen.height * 0.1f), "timed match"))
			{
				setGameMode("timed match", 2);
			}
			if (GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.89f, Screen.width * 0.3f, Screen.height * 0.1f), "all out war"))
			{
				setGameMode("all out war", 3);
			}
		}
		if (GUI.Button(new Rect(Screen.width * 0.77f, Screen.height * 0.83f, Screen.width * 0.2f, Screen.height * 0.1f), "Connect"))
		{
			// int.Parse throws on empty, non-numeric or out-of-range text, and the catch turns
			// that into a message. serverPort is set as soon as its parse succeeds, so the "(… by
			// default)" label shows the last parsed port even when a later check fails.
			try 
			{
				serverPort = int.Parse(userServerPort);
				maxPlayers = int.Parse(maxPlayersS);
				// The player limit is checked before the server name. For example, "0" or "11"
				// shows the limit message whatever the name is.
				if (maxPlayers > 10 || maxPlayers < 1)
				{
					serverString = "Max player number is 10!";
				}
				else
				{
					if (serverName.Length == 0)
					{
						serverString = "Server name must not be empty!";
					}
					else
					{
						Debug.Log("poslao sam " + pickedMode);
						Network.incomingPassword = password;
						// useNat is whatever the connection test has decided so far; starting a
						// server before the test finishes uses the current value. A server that
						// fails to start is not registered, and the lobby stays up.
						if (Network.InitializeServer(maxPlayers, serverPort, useNat) == NetworkConnectionError.NoError)
						{
							MasterServer.RegisterHost(gameName, serverName, pickedMode.ToString());
							// Hides the whole lobby; only a failed connection shows it again.
							showGUI = false;
						}
					}
				}
			}
			 catch (Exception)
			{
				serverString = "Port or max number of players not valid!";
			}
		}
		// Closes the form but keeps what was typed in its fields.
		if (GUI.Button(new Rect(Screen.width * 0.03f, Screen.height * 0.83f, Screen.width * 0.2f, Screen.height * 0.1f), "Back"))
		{
			hideServer();
			serverString = "Create Server";
		}
	}
	
 	/// <summary>
 	/// Reads connectionEl, which the row's "+" handler sets, and shows only the first IP.
 	/// </summary>
 	public virtual void MakeInfoWindow(int id)
	{
		GUI.Label(new Rect(Screen.width * 0.03f, Screen.height * 0.07f, Screen.width, Screen.height * 0.1f), "Server Name: " + connectionEl.gameName);
		GUI.Label(new Rect(Screen.width * 0.03f, Screen.height * 0.2f, Screen.width, Screen.height * 0.1f), "Players: " + connectionEl.connectedPlayers + "/" + connectionEl.playerLimit);
		GUI.Label(new Rect(Screen.width * 0.03f, Screen.height * 0.33f, Screen.width, Screen.height * 0.1f), "Server IP: " + connectionEl.ip[0] + ":" + connectionEl.port);
		string passwordText = null;
		if (connectionEl.passwordProtected)
		{
			passwordText = "Yes";
		}
		else
		{
			passwordText = "No";
		}
		GUI.Label(new Rect(Screen.width * 0.03f, Screen.height * 0.46f, Screen.width, Screen.height * 0.1f), "Is Password Protected: " + passwordText);
		string gameMode = null;
		if (connectionEl.comment == "1")
		{
			gameMode = "Destroy base";
		}
		else
		{
			if (connectionEl.comment == "2")
			{
				gameMode = "Timed Match";
			}
			else
			{
				gameMode = "All Out War";
			}
		}
		GUI.Label(new Rect(Screen.width * 0.03f, Screen.height * 0.59f, Screen.width, Screen.height * 0.1f), "Game Mode: " + gameMode);
		if (GUI.Button(new Rect(Screen.width * 0.03f, Screen.height * 0.85f, Screen.width * 0.2f, Screen.height * 0.1f), "Back"))
		{
			hideInfo();
		}
	}
	
 	/// <summary>
 	/// Resetting probingPublicIP and doneTesting makes Update resume polling; TestConnection(true)
 	/// forces a fresh test.
 	/// </summary>
 	public virtual void MakeWindow(int id)
	{
		hideTest = GUILayout.Toggle(hideTest, "Hide test info");
		if (!hideTest)
		{
			GUILayout.Label(testMessage);
			if (GUILayout.Button("Retest connection"))
			{
				Debug.Log("Redoing connection test");
				probingPublicIP = false;
				doneTesting = false;
				connectionTestResult = Network.TestConnection(true);
			}
		}
	}
	
 	public virtual void MakeServerListWindow(int id)
	{
		// Each draw reads the latest list received after RequestHostList and lays out one row per
		// host.
		HostData[] data = MasterServer.PollHostList();
		scrollPosition = GUILayout.BeginScrollView(scrollPosition, new GUILayoutOption[]{GUILayout.Width(Screen.width * 0.73f), GUILayout.Height(Screen.height)});
		GUILayout.BeginVertical();
		{
			for (int i = 0; i < data.Length; i++)
			{
				Debug.Log("loaded server list");
				GUILayout.BeginHorizontal();
				HostData element = data[i];
				string playerCount = element.connectedPlayers + "/" + element.playerLimit;
				GUILayout.Label(element.gameName);
				GUILayout.Space(Screen.height * 0.05f);
				GUILayout.Label(playerCount);
				GUILayout.Space(Screen.height * 0.05f);
				// Joins every address with the shared port. For example, entries A and B on port P
				// give "A:P; B:P".
				string addresses = string.Empty;
				string separator = string.Empty;
				{
					int ipIndex = 0;
					int ipCount = element.ip.Length;
					while (ipIndex < ipCount)
					{
						string address = element.ip[ipIndex];
						addresses = addresses + separator + address + ":" + element.port;
						separator = "; ";
						++ipIndex;
					}
				}
				GUILayout.Label(addresses);
				GUILayout.Space(Screen.height * 0.05f);
				GUILayout.FlexibleSpace();
				if (GUILayout.Button("Connect"))
				{
					// Any earlier prompt is closed first. A protected host opens the prompt and is
					// stored; any other host is joined directly, and the list disappears once the
					// peer is no longer disconnected.
					hidePassword();
					if (element.passwordProtected)
					{
						showPassword();
						connectionEl = element;
					}
					else
					{
						Network.Connect(element);
					}
				}
				if (GUILayout.Button("+"))
				{
					// The flag and connectionEl are set in the same handler, so the info window
					// has its host by the next GUI pass.
					displayInfo();
					connectionEl = element;
				}
				GUILayout.EndHorizontal();
				GUILayout.Space(Screen.height * 0.05f);
			}
		}
		GUILayout.EndVertical();
		GUILayout.EndScrollView();
	}
	
 	public virtual void displayInfo()
	{
		showInfoWindow = true;
	}
	
 	public virtual void hideInfo()
	{
		showInfoWindow = false;
	}
	
 	public virtual void MakePasswordWindow(int id)
	{
		// Cancel clears pass and closes the prompt. Connect hides the lobby without clearing
		// passwordView, so a failed connection brings back the same prompt with its typed text.
		if (GUI.Button(new Rect(Screen.width * 0.01f, Screen.height * 0.47f, Screen.width * 0.15f, Screen.height * 0.1f), "Cancel"))
		{
			setPass(string.Empty);
			hidePassword();
		}
		if (GUI.Button(new Rect(Screen.width * 0.24f, Screen.height * 0.47f, Screen.width * 0.15f, Screen.height * 0.1f), "Connect"))
		{
			setPass(connectionPassword);
			Network.Connect(connectionEl, pass);
			showGUI = false;
		}
		connectionPassword = GUI.TextField(new Rect(Screen.width * 0.01f, Screen.height * 0.25f, Screen.width * 0.38f, Screen.height * 0.1f), connectionPassword);
	}
	
 	public virtual void setPass(string password)
	{
		pass = password;
	}
	
 	public virtual void OnConnectedToServer()
	{
		{
			// Tells every active GameObject that the network level is loaded; DontRequireReceiver
			// skips objects that have no such method without raising an error.
			GameObject[] gameObjects = (GameObject[])FindObjectsOfType(typeof(GameObject));
			for (int i = 0; i < gameObjects.Length; i++)
			{
				gameObjects[i].SendMessage("OnNetworkLoadedLevel", SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}
