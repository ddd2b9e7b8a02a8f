// Stand-in for Unity's legacy networking (Network, NetworkView, MasterServer) and for the game
// server and master server it talks to. No socket is opened and no address is called: this
// peer's server runs in this process, RPCs reach this peer's own objects for the modes that
// include it, and the master server's host list is a file under the system temp folder, so
// one run can host and another run on this machine can list and join it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum RPCMode { Server, Others, OthersBuffered, All, AllBuffered }
	public enum NetworkPeerType { Disconnected, Server, Client, Connecting }
	public enum NetworkConnectionError
	{
		InternalDirectConnectFailed = -5, EmptyConnectTarget = -4, IncorrectParameters = -3, CreateSocketOrThreadFailure = -2,
		AlreadyConnectedToAnotherServer = -1, NoError = 0, ConnectionFailed = 15, TooManyConnectedPlayers = 18,
		RSAPublicKeyMismatch = 21, ConnectionBanned = 22, InvalidPassword = 23, NATTargetNotConnected = 69,
		NATTargetConnectionLost = 71, NATPunchthroughFailed = 73
	}
	public enum ConnectionTesterStatus
	{
		Error = -2, Undetermined = -1, PrivateIPNoNATPunchthrough = 0, PrivateIPHasNATPunchthrough = 1,
		PublicIPIsConnectable = 2, PublicIPPortBlocked = 3, PublicIPNoServerStarted = 4,
		LimitedNATPunchthroughPortRestricted = 5, LimitedNATPunchthroughSymmetric = 6,
		NATpunchthroughFullCone = 7, NATpunchthroughAddressRestrictedCone = 8
	}

	public struct NetworkPlayer
	{
		internal int index;
		/// <summary>
		/// Every player reports the loopback address in this stub, whereas Unity gives the address
		/// the player actually connects from.
		/// </summary>
		public string ipAddress => "127.0.0.1";
		public int port => index == 0 ? Network.listenPort : 50000 + index;
		public string guid => (Environment.ProcessId * 100 + index).ToString(CultureInfo.InvariantCulture);
		public static bool operator ==(NetworkPlayer a, NetworkPlayer b) => a.index == b.index;
		public static bool operator !=(NetworkPlayer a, NetworkPlayer b) => a.index != b.index;
		public override bool Equals(object o) => o is NetworkPlayer p && p == this;
		public override int GetHashCode() => index;
		public override string ToString() => index.ToString(CultureInfo.InvariantCulture);
	}

	public struct NetworkViewID
	{
		internal int id;
		internal NetworkPlayer owner;
		public bool isMine => owner == Network.player;
		public static bool operator ==(NetworkViewID a, NetworkViewID b) => a.id == b.id;
		public static bool operator !=(NetworkViewID a, NetworkViewID b) => a.id != b.id;
		public override bool Equals(object o) => o is NetworkViewID v && v == this;
		public override int GetHashCode() => id;
		public override string ToString() => "ViewID " + id;
	}

	public struct NetworkMessageInfo
	{
		public NetworkPlayer sender { get; internal set; }
	}

	public class NetworkView : Behaviour
	{
		public NetworkViewID viewID;
		internal int group;
		public bool isMine => viewID.isMine;
		internal NetworkPlayer owner => viewID.owner;

		/// <summary>Calls the RPC on this object's scripts when the mode includes this peer.</summary>
		public void RPC(string name, RPCMode mode, params object[] args)
		{
			// Only modes that include this peer run here, on this peer's own scripts. Every other
			// mode is only logged and reaches no other player, while Unity sends the call over the
			// network and keeps buffered modes for players who join later.
			bool here = mode == RPCMode.All || mode == RPCMode.AllBuffered || (mode == RPCMode.Server && Network.isServer);
			if (!here)
			{
				Engine.Say($"RPC {name} to {mode}: " + string.Join(", ", args));
				return;
			}
			var info = new NetworkMessageInfo { sender = Network.player };
			bool found = false;
			foreach (var c in gameObject.components.ToList())
			{
				if (!(c is MonoBehaviour m) || m.destroyed) continue;
				var mi = Engine.Methods(m.GetType(), name).FirstOrDefault(x => x.GetCustomAttributes(typeof(RPC), true).Length > 0);
				if (mi == null) continue;
				found = true;
				var ps = mi.GetParameters();
				var call = new object[ps.Length];
				for (int i = 0; i < ps.Length; i++)
					call[i] = i < args.Length ? Engine.Convert(args[i], ps[i].ParameterType) : ps[i].ParameterType == typeof(NetworkMessageInfo) ? info : null;
				Engine.Run(m, mi, call);
			}
			if (!found) Engine.Say("RPC call failed because the function '" + name + "' does not exist in any script attached to'" + gameObject.name + "'");
		}
		public static NetworkView Find(NetworkViewID id) => Network.Views().FirstOrDefault(v => v.viewID == id);
	}

	public class HostData
	{
		public bool useNat;
		public string gameName = "", comment = "";
		internal string gameType = "", guid = "";
		public int connectedPlayers, playerLimit, port;
		public string[] ip = new string[0];
		public bool passwordProtected;
		internal string password = "";
	}

	public static class Network
	{
		internal static int listenPort, maxConnections;
		static int lastViewID, joined;
		static readonly List<NetworkPlayer> peers = new List<NetworkPlayer>();
		static HostData connectedTo;
		public static NetworkPeerType peerType { get; private set; }
		public static NetworkPlayer player => new NetworkPlayer { index = peerType == NetworkPeerType.Client ? joined : 0 };
		public static NetworkPlayer[] connections => peerType == NetworkPeerType.Client ? new[] { new NetworkPlayer() } : peers.ToArray();
		public static bool isServer => peerType == NetworkPeerType.Server;
		public static bool isClient => peerType == NetworkPeerType.Client;
		public static bool isMessageQueueRunning = true;
		public static string incomingPassword = "";
		public static string natFacilitatorIP = "127.0.0.1";
		public static int natFacilitatorPort = 50005;

		internal static void Reset()
		{
			peerType = NetworkPeerType.Disconnected;
			listenPort = lastViewID = maxConnections = joined = 0;
			peers.Clear(); connectedTo = null; incomingPassword = ""; isMessageQueueRunning = true;
			MasterServer.Reset();
		}
		internal static IEnumerable<NetworkView> Views() =>
			Engine.Objects.SelectMany(g => g.components).OfType<NetworkView>().Where(v => !v.destroyed);

		public static NetworkConnectionError InitializeServer(int connections, int listenPort, bool useNat)
		{
			if (peerType != NetworkPeerType.Disconnected) return NetworkConnectionError.AlreadyConnectedToAnotherServer;
			Network.listenPort = listenPort;
			maxConnections = connections;
			peerType = NetworkPeerType.Server;
			Engine.Say($"Network: server initialized on port {listenPort} for {connections} players" + (incomingPassword != "" ? " with a password" : ""));
			Engine.SendToAll("OnServerInitialized");
			return NetworkConnectionError.NoError;
		}

		public static NetworkConnectionError Connect(HostData host) => Connect(host, "");
		public static NetworkConnectionError Connect(HostData host, string password) =>
			host == null ? NetworkConnectionError.EmptyConnectTarget : Connect(host.ip.FirstOrDefault() ?? "", host.port, password);
		static NetworkConnectionError Connect(string ip, int port, string password)
		{
			if (peerType != NetworkPeerType.Disconnected) return NetworkConnectionError.AlreadyConnectedToAnotherServer;
			if (string.IsNullOrEmpty(ip)) return NetworkConnectionError.EmptyConnectTarget;
			var host = MasterServer.Hosts().FirstOrDefault(h => h.ip.Contains(ip) && h.port == port);
			Engine.Say($"Network: connecting to {ip}:{port}");
			NetworkConnectionError result = host == null ? NetworkConnectionError.ConnectionFailed
				: host.passwordProtected && host.password != (password ?? "") ? NetworkConnectionError.InvalidPassword
				: host.connectedPlayers >= host.playerLimit ? NetworkConnectionError.TooManyConnectedPlayers
				: NetworkConnectionError.NoError;
			if (result != NetworkConnectionError.NoError)
			{
				Engine.Say("Network: failed to connect: " + result);
				Engine.Later(() => Engine.SendToAll("OnFailedToConnect", result));
				return NetworkConnectionError.NoError;
			}
			connectedTo = host;
			joined = host.connectedPlayers;
			MasterServer.Join(host, +1);
			// The connection completes within this call here and peerType never passes through
			// Connecting, while in Unity the connection is made asynchronously and
			// OnConnectedToServer comes later.
			peerType = NetworkPeerType.Client;
			Engine.Say($"Network: connected to {host.gameName} at {ip}:{port}");
			Engine.SendToAll("OnConnectedToServer");
			return NetworkConnectionError.NoError;
		}

		public static void Disconnect() => Disconnect(200);
		public static void Disconnect(int timeout)
		{
			if (peerType == NetworkPeerType.Disconnected) return;
			if (connectedTo != null) MasterServer.Join(connectedTo, -1);
			if (isServer) MasterServer.UnregisterHost();
			peerType = NetworkPeerType.Disconnected;
			peers.Clear(); connectedTo = null;
			Engine.Say("Network: disconnected");
			Engine.SendToAll("OnDisconnectedFromServer");
		}

		/// <summary>Another player joins this server (host).</summary>
		internal static NetworkPlayer AddPlayer()
		{
			var p = new NetworkPlayer { index = peers.Count + 1 };
			peers.Add(p);
			MasterServer.Join(MasterServer.registered, +1);
			Engine.Say($"Network: player {p.index} connected");
			Engine.SendToAll("OnPlayerConnected", p);
			return p;
		}
		/// <summary>A player leaves this server (host).</summary>
		internal static void RemovePlayer(NetworkPlayer p)
		{
			peers.Remove(p);
			MasterServer.Join(MasterServer.registered, -1);
			Engine.Say($"Network: player {p.index} disconnected");
			Engine.SendToAll("OnPlayerDisconnected", p);
		}

		public static Object Instantiate(Object prefab, Vector3 position, Quaternion rotation, int group) => Instantiate(prefab, position, rotation, group, player);

		/// <summary>Instantiates on the network a copy that the given player owns.</summary>
		static Object Instantiate(Object prefab, Vector3 position, Quaternion rotation, int group, NetworkPlayer owner)
		{
			var o = Object.Instantiate(prefab, position, rotation);
			var go = o as GameObject ?? (o as Component)?.gameObject;
			if (go == null) return o;
			var view = go.GetComponent<NetworkView>() ?? go.AddComponent<NetworkView>();
			view.viewID = NewViewID(owner);
			view.group = group;
			Engine.Say("Network.Instantiate " + go.name);
			var info = new NetworkMessageInfo { sender = owner };
			foreach (var c in go.components.ToList())
				if (c is MonoBehaviour m && !m.destroyed) Engine.TryCall(m, "OnNetworkInstantiate", info);
			return o;
		}

		/// <summary>Gives a view to another player, as if that player had instantiated its object (host).</summary>
		internal static void GiveTo(NetworkView v, int player) => v.viewID = NewViewID(new NetworkPlayer { index = player });
		/// <summary>Another player's Network.Instantiate reaches this peer (host): the copy is that player's.</summary>
		internal static Object InstantiateFrom(NetworkPlayer sender, Object prefab, Vector3 position, Quaternion rotation, int group)
		{
			Engine.Say($"Network: player {sender.index} instantiates {prefab.name}");
			return Instantiate(prefab, position, rotation, group, sender);
		}

		public static NetworkViewID AllocateViewID() => NewViewID(player);
		/// <summary>The next view id, owned by the given player.</summary>
		internal static NetworkViewID NewViewID(NetworkPlayer owner) => new NetworkViewID { id = ++lastViewID, owner = owner };

		public static void Destroy(GameObject go)
		{
			if (go == null) return;
			if (go.GetComponent<NetworkView>() == null) { Engine.Say("Couldn't destroy game object because no network view is attached to it."); return; }
			Engine.Say("Network.Destroy " + go.name);
			Object.Destroy(go);
		}
		public static void Destroy(Object o) => Destroy(o as GameObject ?? (o as Component)?.gameObject);
		public static void Destroy(NetworkViewID id) => Destroy(NetworkView.Find(id)?.gameObject);
		public static void DestroyPlayerObjects(NetworkPlayer p)
		{
			foreach (var v in Views().Where(v => v.owner == p).ToList()) Object.Destroy(v.gameObject);
		}
		/// <summary>
		/// These do nothing in this stub because no RPC is ever buffered; in Unity they remove
		/// buffered RPCs from the server's buffer.
		/// </summary>
		public static void RemoveRPCs(NetworkPlayer p) { }
		public static void RemoveRPCs(NetworkViewID id) { }
		public static void RemoveRPCs(NetworkPlayer p, int group) { }
		public static void RemoveRPCsInGroup(int group) { }
		/// <summary>
		/// Sending is never switched off for a group in this stub, unlike Unity.
		/// </summary>
		public static void SetSendingEnabled(int group, bool enabled) { }

		/// <summary>
		/// Fixed at false in this stub; Unity checks whether the machine has a public address.
		/// </summary>
		public static bool HavePublicAddress() => false;
		public static ConnectionTesterStatus TestConnection() => TestConnection(false);
		/// <summary>
		/// No test is run: the answer depends only on whether this peer is a server, while Unity
		/// probes the connection and gives Undetermined until its test finishes.
		/// </summary>
		public static ConnectionTesterStatus TestConnection(bool forceTest) =>
			isServer ? ConnectionTesterStatus.PublicIPIsConnectable : ConnectionTesterStatus.PublicIPNoServerStarted;
		/// <summary>
		/// Always full cone in this stub, with none of the NAT test that Unity runs.
		/// </summary>
		public static ConnectionTesterStatus TestConnectionNAT() => ConnectionTesterStatus.NATpunchthroughFullCone;
	}

	public static class MasterServer
	{
		public static string ipAddress = "127.0.0.1";
		public static int port = 23466;
		/// <summary>The file that holds the stand-in master server's hosts (host).</summary>
		internal static string HostFile = Path.Combine(Path.GetTempPath(), "unity-masterserver-hosts.txt");
		static HostData[] polled = new HostData[0];
		internal static HostData registered;

		internal static void Reset() { polled = new HostData[0]; registered = null; }

		internal static List<HostData> Hosts()
		{
			if (!File.Exists(HostFile)) return new List<HostData>();
			return File.ReadAllLines(HostFile).Select(l => l.Split('\t')).Where(p => p.Length >= 10).Select(p => new HostData
			{
				gameType = U(p[0]), gameName = U(p[1]), comment = U(p[2]), ip = new[] { p[3] }, port = int.Parse(p[4], CultureInfo.InvariantCulture),
				connectedPlayers = int.Parse(p[5], CultureInfo.InvariantCulture), playerLimit = int.Parse(p[6], CultureInfo.InvariantCulture),
				passwordProtected = p[7] == "1", password = U(p[8]), guid = p[9]
			}).ToList();
		}
		static string U(string s) => Uri.UnescapeDataString(s);
		static string E(string s) => Uri.EscapeDataString(s ?? "");
		static void Save(List<HostData> hosts) => File.WriteAllLines(HostFile, hosts.Select(h => string.Join("\t",
			E(h.gameType), E(h.gameName), E(h.comment), h.ip[0], h.port, h.connectedPlayers, h.playerLimit, h.passwordProtected ? "1" : "0", E(h.password), h.guid)));

		internal static void Join(HostData host, int delta)
		{
			if (host == null) return;
			var hosts = Hosts();
			foreach (var h in hosts.Where(h => h.guid == host.guid)) h.connectedPlayers = Math.Max(0, h.connectedPlayers + delta);
			Save(hosts);
		}

		public static void RegisterHost(string gameType, string gameName, string comment)
		{
			if (!Network.isServer) return;
			var hosts = Hosts();
			var guid = Network.player.guid;
			hosts.RemoveAll(h => h.guid == guid || (h.port == Network.listenPort && h.ip[0] == Network.player.ipAddress));
			registered = new HostData
			{
				gameType = gameType, gameName = gameName, comment = comment, ip = new[] { Network.player.ipAddress }, port = Network.listenPort,
				connectedPlayers = 1, playerLimit = Network.maxConnections + 1, passwordProtected = Network.incomingPassword != "",
				password = Network.incomingPassword, guid = guid
			};
			// No OnMasterServerEvent is sent on registration in this stub, while Unity reports
			// RegistrationSucceeded to scripts.
			hosts.Add(registered);
			Save(hosts);
			Engine.Say($"MasterServer: registered \"{gameName}\" ({gameType}, comment \"{comment}\") at {registered.ip[0]}:{registered.port}");
		}

		public static void UnregisterHost()
		{
			if (registered == null) return;
			var hosts = Hosts();
			hosts.RemoveAll(h => h.guid == registered.guid);
			Save(hosts);
			Engine.Say($"MasterServer: unregistered \"{registered.gameName}\"");
			registered = null;
		}

		public static void RequestHostList(string gameType)
		{
			// The list is read from the file at once and no HostListReceived event follows, while
			// Unity fetches it from the master server asynchronously and PollHostList stays empty
			// until the list arrives.
			polled = Hosts().Where(h => h.gameType == gameType).ToArray();
		}
		public static HostData[] PollHostList() => polled;
	}
}
