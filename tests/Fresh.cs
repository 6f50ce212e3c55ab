using NetworkPackets;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// an empty scene and the game's statics as at the start of the player
public static class Fresh
{
	public static void Start()
	{
		Frames.Reset();
		Application.platform = RuntimePlatform.WindowsPlayer;
		Application.isEditor = false;
		BaseCommunicator.bc = null;
		NetworkManager.communicator = null;
		NetworkManager.isServer = false;
		ReceiverObject.playersList = null;
		ReceiverObject.selfInfo = new PlayerInfo { alias = "Me", gameId = 0, gameCenterId = "G:me" };
		Arena.arena = null;
		Arena.gameTypeBase = null;
		Arena.localPlayerId = 0;
		HUD.hud = null;
		MenuGlobals.MGinstance = null;
		PlayerStats.kills = 0;
		PlayerStats.deaths = 0;
		leaveGame.leftList.Clear();
		GKLocalPlayer.isAuthenticated = false;
		GKLocalPlayer.localPlayer = new GKLocalPlayer();
		IOSLobby.idDelegate = null;
		IOSLobby.shownControllers.Clear();
		EffectUI.suppress = false;
		WalkthroughUI.instance = null;
		Tutorial.b_loadouts = false;
	}

	// a second device joined to this one's session, hosting the match where this one does not
	public static MCSession peer;

	// the network manager and communicator as the host starts them, this device hosting or not
	public static BaseCommunicator Network(bool server)
	{
		Start();
		UnityEngine.Network.isServer = server;
		NetworkManager.isServer = server;
		Level.Network();
		peer = new MCSession("peer");
		NetworkManager.communicator.MCsession.Connect(peer);
		NetworkManager.communicator.serverPeer = peer.MyPeerID;
		return BaseCommunicator.bc;
	}

	// the payload a NetworkManager sender gave the peer, sent as a client would, without its type tag
	public static byte[] Sent(System.Action<NetworkManager> send)
	{
		bool server = NetworkManager.isServer;
		NetworkManager.isServer = false;
		send(NetworkManager.netManager);
		NetworkManager.isServer = server;
		byte[] tagged = peer.Received[peer.Received.Count - 1];
		byte[] data = new byte[tagged.Length - 1];
		System.Array.Copy(tagged, 1, data, 0, data.Length);
		return data;
	}

	public static NetworkView.Call LastRPC()
	{
		return NetworkView.sent[NetworkView.sent.Count - 1];
	}
}
