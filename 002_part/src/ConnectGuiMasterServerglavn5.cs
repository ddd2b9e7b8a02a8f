/*
 * Runs the main menu and session setup for a networked game built on Unity's legacy Network and
 * MasterServer APIs. Awake points the master server and NAT facilitator at a stored or default
 * host. Update asks for the host list every two seconds and reruns the NAT test until it settles.
 * OnGUI draws the menu, whose buttons either host a game or join one. Hosting initializes a
 * server, registers it with the player's rank as its comment, and sends a buffered LoadLevel RPC
 * that every peer, the host included, runs to switch scenes while networking is paused.
 */
using UnityEngine;
using System.Collections;
using System;

[RequireComponent(typeof(NetworkView))]
[Serializable]
public class ConnectGuiMasterServerglavn5 : MonoBehaviour{
    //Il giocatore può cambiare il nome del gioco serve un gameobject controll per NetworkView
    //X Il giocatore può cambiare il nome del gioco
    public Texture2D backdrop;
    //X I giocatori non possono cambiare più la porta */nel caso in cui cambiano il codice non possono riconnettersi al master server//
    public string gameName= "You must change this"; 
    public int serverPort=25002;
    public string serv="lala";
    //Gui: Finestra Server e disponibili.
    float timeoutHostList= 0.0F;
    /// <summary>
    /// Starting far in the past makes the first Update request the host list at once: -1000 + 2 =
    /// -998 is below any realtimeSinceStartup.
    /// </summary>
    float lastHostListRequest= -1000.0F;
    float hostListRefreshTimeout= 2.0F;
    public string disconnectedLevel= "loader";
    //NAT
    //SERVER LOGIC CHEC NAT
    ConnectionTesterStatus connectionTestResult= ConnectionTesterStatus.Undetermined;
    /// <summary>
    /// Stays false until TestConnection reaches a settled result; while false, Update calls
    /// TestConnection every frame.
    /// </summary>
    bool filterNATHosts= false;
    bool probingPublicIP= false;
    bool doneTesting= false;
    float timer= 0.0F;
    bool useNat= false;
    string koment;
    /// <summary>
    /// Held as object, so it is cast back to Rect before being passed to GUILayout.Window.
    /// </summary>
    object windowRect;
    object serverListRect;
    bool hideTest=false;
    string testMessage= "Undetermined NAT capabilities";
    int lastLevelPrefix;
    public string levela;
    public int nivo= 1;
    public GUISkin gSkin;
    public int GameState;
    public int ExtraCounter;
    public int MultiplayerJoined;
    public string[] level;
    //SERVER LOGIC CHEC NAT
    //NAT I LEVEL
    public string[] imelevel;
    public int ServerRunning;
    public int lolo;
    //NAT I LEVEL
    public int ControlsHidden;
    public string version= "kraj";
    public GameObject unapr;
    public int mama;
    public int testing;
    public int testiranje;
    public void Awake(){
	this.GameState= 0;
	PlayerPrefs.SetInt("lo",0);
	MasterServer.ipAddress= "203.0.113.10";
	Network.natFacilitatorIP= "203.0.113.10";
	Network.natFacilitatorPort= 50005;
	MasterServer.port= 23466;
	// A non-empty "ip" preference replaces the default master server and facilitator host, while
	// the ports stay the same.
	if(PlayerPrefs.GetString("ip")!= string.Empty){
	    MasterServer.ipAddress= PlayerPrefs.GetString("ip");
	    MasterServer.port= 23466;
	    Network.natFacilitatorIP= PlayerPrefs.GetString("ip");
	    Network.natFacilitatorPort= 50005;
	};
	// Keeping this object across scene loads lets the LoadLevel coroutine finish after
	// Application.LoadLevel swaps the scene.
	DontDestroyOnLoad(this);
	//Gui: Finestra Server
	windowRect= new Rect(Screen.width+Screen.width/3.7F, 10*Screen.height/12, Screen.width/4, Screen.height/5);

	//Gui: Finestra Server e disponibili.
	serverListRect= new Rect(Screen.width/15, Screen.height/8, Screen.width-Screen.width/4, Screen.height/1.6F);
	//NAT
	connectionTestResult= Network.TestConnection();
	//NAT
	if(Network.HavePublicAddress())Debug.Log("This machine has a public IP address"); else Debug.Log("This machine has a private IP address");
	serv= PlayerPrefs.GetString("ime");
    }
    public IEnumerator Start(){
	PlayerPrefs.SetInt("vreme",0);
	PlayerPrefs.SetInt("poklon",0);
	yield return new WaitForSeconds(0.3F);
	// Setting mama to 1 after 0.3 s enables both Multiplayer buttons in OnGUI.
	mama= 1;
	yield return new WaitForSeconds(7);
	// Reads the "testiranje" preference once, about 7.3 s after start, and only if the field is
	// below 10; a value of 1 makes OnGUI start single player without a click.
	if(testiranje<10)testiranje= PlayerPrefs.GetInt("testiranje");
    }
    //NAT
    public void OnFailedToConnectToMasterServer(NetworkConnectionError info){
	Debug.Log(info);
    }
    public void CleanupNetwork(){
	// Drops this view's buffered RPCs before destroying its network-instantiated object, so late
	// joiners do not replay them.
	Network.RemoveRPCs(GetComponent<NetworkView>().viewID);
	Network.Destroy(gameObject);
    }
    public void zaza(){
	this.ControlsHidden= 0;
    }
    public void zaka(){
	this.ControlsHidden= 1;
    }
    //NAT
    public void OnGUI(){
	// Forced to true every frame before any InitializeServer call here or in MakeWindow, so those
	// calls always request NAT.
	useNat= true;
	if(gSkin)GUI.skin= gSkin;
	GUIStyle ok= new GUIStyle();
	GUIStyle okok= new GUIStyle();
	//Background za meni
	okok.fontSize= Screen.height/17;
	// Once GameState leaves 0 the label draws with an empty style, and the menu block below is
	// skipped.
	if(this.GameState== 0)ok.normal.background= backdrop;
	GUI.Label(new Rect(0,0, Screen.width, Screen.height), "", ok);
	//DEFININJE VELICINE SVIH STYLOVA
	if(gSkin){
	gSkin.textField.fontSize= Screen.height/25;
	gSkin.textArea.fontSize= 4;
	gSkin.button.fontSize= Screen.height/17;
	gSkin.window.fontSize= Screen.height/37;
	gSkin.box.fontSize= Screen.height/37;
	gSkin.label.fontSize= Screen.height/18;
	}
	if(this.GameState== 0 && ControlsHidden== 0){
	    windowRect= GUILayout.Window(0, (Rect) windowRect, MakeWindow, "Server Controls");
	    //CLIENT AUTOMATIC BEGINING
	    if(Network.peerType== NetworkPeerType.Disconnected && MasterServer.PollHostList().Length> 0){
		HostData[] data= MasterServer.PollHostList();
		for(int j= 0; j< data.Length; j++){
		    // Any listed host with fewer than two players sets MultiplayerJoined, which hides the
		    // hosting Multiplayer button further down.
		    if(data[j].connectedPlayers<2){	
			MultiplayerJoined= 1;
			// Needs mama (set in Start) and testing (set by any TestConnection call from Update).
			if((mama== 1) && (testing== 1) && (GUI.Button(new Rect(2*Screen.width/3 + Screen.width/32, 7.5F*Screen.height/9, Screen.width/3.5F, Screen.height/9), "Multiplayer"))){
			    Network.Connect( data[j]);
			    PlayerPrefs.SetInt("avion",1);
			    PlayerPrefs.SetInt("singl",0);
			    MultiplayerJoined= 1;
			    this.GameState= 1;
			}
		    }
		}
	    }
	    // Fires on a click, or on every frame while testiranje equals 1.
	    if(GUI.Button(new Rect(2*Screen.width/3 + Screen.width/32, 7.5F*Screen.height/9 - Screen.height/6, Screen.width/3.5F, Screen.height/9), "SinglePlayer")|| testiranje==1){
		var type= UnityEngine.Random.Range(0, 2);
		PlayerPrefs.SetInt("avion",1);
		PlayerPrefs.SetInt("singl",1);
		    this.GameState= 1;
		lolo= 1;
		// Registers under a random number rather than gameName, so clients requesting gameName's
		// host list never see this server.
		var randomm= UnityEngine.Random.Range(0, 10000000).ToString("f0");
		      float roll= UnityEngine.Random.Range(0.0F, 3.0F);
		      // roll is in [0,3]: up to 1 gives 0, above 1 and up to 2 gives 1, above 2 gives 2
		      // (1.5 gives 1, 2.7 gives 2). Both level and imelevel need at least three entries.
		      int nivooo= 0;
		      if (roll <= 1)
		      {
		      nivooo= 0;
		      }
		      if (!(roll <= 1) && !(roll > 2))
		      {
		      nivooo= 1;
		      }
		      if(roll > 2)
		      {
		      nivooo= 2;
		      }
		      for (int k = 0; k < level.Length; k++) {
			  levela= level[nivooo];
		      }
		      string levell= imelevel[nivooo];
		    Network.InitializeServer(5, 50312, useNat);
		koment= PlayerPrefs.GetInt("rank").ToString();
		serv= levell;
		MasterServer.RegisterHost(randomm, serv, koment);
		PlayerPrefs.SetInt("load",0);
		PlayerPrefs.SetInt("lo", 1);
		// Clearing buffered RPCs in groups 0 and 1 before the buffered LoadLevel leaves that call
		// as the only one late joiners replay.
		Network.RemoveRPCsInGroup(0);
		Network.RemoveRPCsInGroup(1);
		ServerRunning= 1;
		// AllBuffered runs LoadLevel on this host too, passing GameState 1 so receivers also hide
		// the menu.
		GetComponent<NetworkView>().RPC("LoadLevel", RPCMode.AllBuffered, levela, GameState);
		Handheld.StartActivityIndicator();
	    }
	    // Shown only while no joinable host has been seen, the "varanje" preference is at least
	    // -2, and the 0.3 s delay has passed.
	    if(MultiplayerJoined==0 && PlayerPrefs.GetInt("varanje")>= (-2) && mama== 1 && GUI.Button(new Rect(2*Screen.width/3 + Screen.width/32, 7.5F*Screen.height/9, Screen.width/3.5F, Screen.height/9), "Multiplayer")){
		MultiplayerJoined= 1;
		PlayerPrefs.SetInt("avion",0);
		PlayerPrefs.SetInt("singl",0);
		this.GameState= 1;
		lolo= 1;
		      // Picks the level with the same three-way roll as the SinglePlayer branch.
		      float roll= UnityEngine.Random.Range(0.0F, 3.0F);
		      int nivooo= 0;
		      if (roll <= 1)
		      {
		      nivooo= 0;
		      }
		      if (!(roll <= 1) && !(roll > 2))
		      {
		      nivooo= 1;
		      }
		      if(roll > 2)
		      {
		      nivooo= 2;
		      }
		      for (int k = 0; k < level.Length; k++) {
			  levela= level[nivooo];
		      }
		      string levell= imelevel[nivooo];
		    Network.InitializeServer(5, 50312, useNat);
		koment= PlayerPrefs.GetInt("rank").ToString();
		serv= levell;
		// Unlike single player, registers under gameName with the rank as comment, so other
		// clients can find and join it.
		MasterServer.RegisterHost(gameName, serv, koment);
		PlayerPrefs.SetInt("load",0);
		PlayerPrefs.SetInt("lo", 1);
		Network.RemoveRPCsInGroup(0);
		Network.RemoveRPCsInGroup(1);
		ServerRunning= 1;
		GetComponent<NetworkView>().RPC("LoadLevel", RPCMode.AllBuffered, levela, GameState);
		Handheld.StartActivityIndicator();
	    }
	}
    }
    public void Update(){
	useNat= true;
	// Reaching any of these scenes ends the session and removes this persistent object.
	if(Application.loadedLevelName== "pocetak" || Application.loadedLevelName== "vodaprom" || Application.loadedLevelName== "prekid"){
	    Network.Disconnect();
	    MasterServer.UnregisterHost();
	    Network.Destroy(gameObject);
	    Destroy(gameObject);
	}
	if(Time.realtimeSinceStartup> (lastHostListRequest + hostListRefreshTimeout)){
	    MasterServer.RequestHostList(gameName);
	    lastHostListRequest= Time.realtimeSinceStartup;
	}
	if(doneTesting== false)TestConnection();
	foreach (string un in level) {
	    // Loading "pocetak" here leads to the teardown above on a later frame.
	    if(GameObject.FindGameObjectWithTag("lev1") && !GameObject.FindGameObjectWithTag("lev"))Application.LoadLevel("pocetak");
	}
	if(Time.realtimeSinceStartup> (lastHostListRequest + hostListRefreshTimeout) && lolo== 0){
	    MasterServer.RequestHostList(gameName);
	    lastHostListRequest= Time.realtimeSinceStartup;
	}
    }
    public void TestConnection(){
	// The result is re-read on every call, so each retry runs the switch again.
	connectionTestResult= Network.TestConnection();
	switch(connectionTestResult){
	    case ConnectionTesterStatus.Error: 
		testMessage= "Problem determining NAT capabilities";
		doneTesting= true;
		break;
	    case ConnectionTesterStatus.Undetermined: 
		testMessage= "Undetermined NAT capabilities";
		// Leaving doneTesting false makes Update retry on the next frame.
		doneTesting= false;
		break;
	    case ConnectionTesterStatus.PublicIPIsConnectable: 
		testMessage= "Directly connectable public IP address.";
		useNat= false;
		doneTesting= true;
		break;
	    case ConnectionTesterStatus.PublicIPPortBlocked: 
		testMessage= "Non-connectble public IP address (port "+serverPort+" blocked), running a server is impossible.";
		useNat= true;
		// On first entry, starts a NAT test and allows it 10 s. Later calls wait until Time.time
		// passes the timer, then stop testing with NAT on.
		if (!probingPublicIP){
		    Debug.Log("Testing if firewall can be circumvented");
		    connectionTestResult= Network.TestConnectionNAT();
		    probingPublicIP= true;
		    timer= Time.time+10;
		}else if (Time.time> timer){
		    probingPublicIP= false;
		    useNat= true;
		    doneTesting= true;
		}
		break;
	    // doneTesting stays false here and in the default case, so the test repeats every frame.
	    case ConnectionTesterStatus.PublicIPNoServerStarted: 
		testMessage= "Public IP address but server not initialized, it must be started to check server accessibility. Restart connection test when ready.";
		break;
	    case ConnectionTesterStatus.LimitedNATPunchthroughPortRestricted: 
		Debug.Log("LimitedNATPunchthroughPortRestricted");
		testMessage= "Limited NAT punchthrough capabilities. Cannot connect to all types of NAT servers.";
		useNat= true;
		doneTesting= true;
		break;
	    case ConnectionTesterStatus.LimitedNATPunchthroughSymmetric: 
		Debug.Log("LimitedNATPunchthroughSymmetric");
		testMessage= "Limited NAT punchthrough capabilities. Cannot connect to all types of NAT servers. Running a server is ill adviced as not everyone can connect.";
		useNat= true;
		doneTesting= true;
		break;
	    case ConnectionTesterStatus.NATpunchthroughAddressRestrictedCone: 
	    case ConnectionTesterStatus.NATpunchthroughFullCone:
		Debug.Log("NATpunchthroughAddressRestrictedCone || NATpunchthroughFullCone");
		testMessage= "NAT punchthrough capable. Can connect to all servers and receive connections from all clients. Enabling NAT punchthrough functionality.";
		useNat= true;
		doneTesting= true;
		break;
	    default: 
		testMessage= "Error in test routine, got "+connectionTestResult;
		break ;
	}
	// Set after any outcome, which unlocks the client Multiplayer button in OnGUI.
	testing= 1;
    }
    //NAT
    public void MakeWindow(int id){
	if(Network.peerType== NetworkPeerType.Disconnected){
	    GUILayout.MinHeight(30);
	    GUILayout.BeginHorizontal();
	    GUILayout.Space(10);
	    // With nivo at its default of 1, the comment becomes "1".
	    koment= nivo.ToString("f0");
	    if(GUILayout.Button("Start Server")){
		this.GameState= 1;
		//NAT
		Network.InitializeServer(5, 50312, useNat);
		MasterServer.RegisterHost(gameName, serv, koment);
		// Sets "load" to 1, where the OnGUI hosting paths set it to 0.
		PlayerPrefs.SetInt("load",1);
	    }
	    GUILayout.Space(30);
	    //GET HOST LIST
	    if(GUILayout.Button("Refresh available Servers") || Time.realtimeSinceStartup> (lastHostListRequest + hostListRefreshTimeout)){
		MasterServer.RequestHostList(gameName);
		lastHostListRequest= Time.realtimeSinceStartup;
	    }
	    GUILayout.FlexibleSpace();	
	    GUILayout.EndHorizontal();
	}else{
	    if(GUILayout.Button("Disconnect")){
		Network.Disconnect();
		MasterServer.UnregisterHost();
	    }
	    GUILayout.FlexibleSpace();
	}
	// A drag rect larger than the window makes the whole window a drag handle.
	GUI.DragWindow(new Rect(0,0, 1000, 1000));
    }
    /// <summary>
    /// Lists hosts with fewer than two players whose comment matches the stored "rank" integer or
    /// the "rank-" or "rank+" strings; the host paths put the rank into that comment.
    /// </summary>
    public void MakeClientWindow(int id){
	GUILayout.Space(5);
	//GET HOST LIST//
	HostData[] data= MasterServer.PollHostList();
	//DIVISION AND OBJECT
	int i= 0;
	foreach(HostData element in data){
	    GUILayout.BeginHorizontal();
	    string type= element.comment;
	    // i advances with the foreach, so data[i] is the same host as element.
	    if(data[i].connectedPlayers<2){	
		if(type== PlayerPrefs.GetInt("rank").ToString() || type== PlayerPrefs.GetString("rank-") || type== PlayerPrefs.GetString("rank+")){
		    string limit= data[i].connectedPlayers+"/"+data[i].playerLimit;
		    GUILayout.Label(element.gameName);
		    GUILayout.Space(5);
		    GUILayout.Label(limit);
		    GUILayout.Space(5);
		    string hostInfo= "";
		    if(element.useNat){ //NAT
			GUILayout.Label("NAT");
			GUILayout.Space(5);
		    }
		    for(int j= 0, k= element.ip.Length; j<k; j++)
			hostInfo= hostInfo+element.ip[j]+":"+element.port+" ";
		    GUILayout.Space(5);
		    GUILayout.Label(element.comment);
		    GUILayout.Space(5);
		    // Draws a blank box in the skin style named "avala".
		    GUILayout.Box("     ", "avala");
		    GUILayout.Space(5);
		    GUILayout.FlexibleSpace();
		    if(GUILayout.Button("Connect")){
			Network.Connect(element);
			MultiplayerJoined= 1;
			this.GameState= 1;
		    }
		}
	    }
	    GUILayout.EndHorizontal();
	    i++;
	}
    }
    //UNITY CALLBACK ON CONNECTION
    public void OnConnectedToServer(){		
	foreach(GameObject go in (GameObject[])UnityEngine.Object.FindObjectsOfType(typeof( GameObject))){
	    // DontRequireReceiver lets objects without an OnNetworkLoadedLevel handler ignore the
	    // message.
	    go.SendMessage("OnNetworkLoadedLevel", SendMessageOptions.DontRequireReceiver);
	}
    }
    public void OnDisconnectedFromServer(){
	// Falls back to disconnectedLevel, "loader" by default.
	Application.LoadLevel(disconnectedLevel);
    }
    public void OnPlayerDisconnected(UnityEngine.NetworkPlayer player){
	Debug.Log("Clean up after player "+player);
	Network.RemoveRPCs(player);
	// Removes the player's buffered RPCs and network-instantiated objects, so they neither stay in
	// the scene nor replay to later joiners.
	Network.DestroyPlayerObjects(player);
    }
    //GAMELOGIC LEVEL
    [RPC]
    public IEnumerator LoadLevel(string level, int fg){
	// Receivers take GameState from the sender, which hides their menus.
	this.GameState= fg;
	Handheld.StartActivityIndicator();
	Network.SetSendingEnabled(0, false);
	// Pausing sending on group 0 and the incoming queue keeps network messages from reaching
	// objects of the scene being replaced.
	Network.isMessageQueueRunning= false;
	Application.LoadLevel(level);
	yield return null;
	// Two frames give Application.LoadLevel time to finish before messages flow again.
	yield return null;
	Network.isMessageQueueRunning= true;
	Network.SetSendingEnabled(0, true);
	foreach(GameObject go in (GameObject[])UnityEngine.Object.FindObjectsOfType(typeof( GameObject))){
	    go.SendMessage("OnNetworkLoadedLevel", SendMessageOptions.DontRequireReceiver);
	}
    }
}
