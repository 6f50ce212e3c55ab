/*
 * Packs outgoing packets and routes incoming ones for this device's match. SendNetworkPacket puts
 * the PacketType byte in front of the payload, turns a ReceiverGroup into a list of peers and
 * sends through MCsession, reliably only for ReliableAll. The handlers deserialize received bytes
 * into shared static state: the kill log and local stats, the player list, the client id and the
 * loadouts. The _NR coroutines put off their handling by one frame.
 */
using UnityEngine;
using NetworkPackets;
using System.Collections;
using System.Collections.Generic;

public partial class BaseCommunicator
{
	// the peers of this device's match, and the one that hosts it
	public MCSession MCsession = new MCSession("local");
	public MCPeerID serverPeer;

	// milliseconds since start
	public static float time
	{
		// Time.time is in seconds, so 2.5 s reads as 2500.
		get { return Time.time * 1000f; }
	}

	void Awake()
	{
		init();
		when_net_is_ready.net_is_ready();
	}

	// tags the bytes with their type and hands them to the peers the group names
	public void SendNetworkPacket(byte[] data, TransportType transport, ReceiverGroup group, PacketType type)
	{
		byte[] tagged = new byte[] { (byte)type }.Concat(data);
		MCPeerID self = MCsession.MyPeerID;
		// On the server, the server peer is this device itself.
		MCPeerID server = NetworkManager.isServer ? self : serverPeer;
		List<MCPeerID> peers = new List<MCPeerID>();
		// Server and AllAfterServer put the server first in the list; a client whose serverPeer is
		// still null leaves it out.
		if ((group == ReceiverGroup.Server || group == ReceiverGroup.AllAfterServer) && server != null)
			peers.Add(server);
		if (group != ReceiverGroup.Server)
		{
			foreach (MCPeerID peer in MCsession.ConnectedPeers)
				if (!peers.Contains(peer))
					peers.Add(peer);
			// Others never includes this device; All and AllAfterServer deliver to it as well.
			if (group != ReceiverGroup.Others && !peers.Contains(self))
				peers.Add(self);
		}
		MCSessionSendDataMode mode = transport == TransportType.ReliableAll ? MCSessionSendDataMode.Reliable : MCSessionSendDataMode.Unreliable;
		// A failed send is logged and dropped, not retried.
		if (!MCsession.SendData(tagged, peers.ToArray(), mode))
			Debug.LogError(type + " not sent: a peer is not connected");
	}

	public void NSsetPlayerState(byte[] data)
	{
		SendMessage(NetworkManager.eNR.eNRsetPlayerState, RPCMode.Others, data);
	}

	public void setLoadOut(LoadOutInput input)
	{
		ConfigSaver.playerLoadOut = input.loadout;
		// An id outside playersLoadOutArray throws.
		playersLoadOutArray[input.id] = input.loadout;
	}

	public static void PC_Die(byte[] data)
	{
		Die die = Die.Deserialize(data);
		if (Arena.gameTypeBase != null)
			Arena.gameTypeBase.logKill(die.killerId, die.deadId);
		// A local suicide counts both a kill and a death.
		if (die.killerId == Arena.localPlayerId)
			PlayerStats.kills++;
		if (die.deadId == Arena.localPlayerId)
			PlayerStats.deaths++;
	}

	IEnumerator _NRdieReceive(byte[] data)
	{
		yield return null;
		PC_Die(data);
	}

	IEnumerator _NRdamageReceive(byte[] data)
	{
		yield return null;
		NRdamageReceive(data);
	}

	public static void NRgameConfig(byte[] arr)
	{
		ReceiverObject.playerListAddIfNew(ConfigTransporter.Deserialize(arr).val);
	}

	// the server lets this client ask for its id
	[RPC]
	public void GiveIds(byte[] data)
	{
		networkView.RPC("ServerRequest", RPCMode.Server, Network.player);
	}

	[RPC]
	public void NRGetId_EXT(byte[] data)
	{
		clientId = ClientId.Deserialize(data).Id;
	}

	// the latency check: the server answers the others, each answers the server
	[RPC]
	public void NRlatencyCheckPC(byte[] data)
	{
		IOSStarterScript.SendBack(data);
	}

	[RPC]
	public void NRlatencyBroadcastPC(byte[] data)
	{
		IOSStarterScript.CalculateLatency(data);
	}

	[RPC]
	public void NRlatencySendBackPC(byte[] data)
	{
		IOSStarterScript.ReceiveInverse(data);
	}
}
