/*
 * Covers BaseCommunicator's bookkeeping: heartbeat timeouts on host and client, and storing and
 * relaying load-outs and names. Load-outs and names live in the static playersLoadOutArray and
 * namesArray. It also covers team changes, the id handshake, departures and the names given to
 * outgoing RPCs. Tests write those statics directly, and each begins with Fresh.Network to reset
 * state and choose the role.
 */
using System.Collections.Generic;
using NetworkPackets;
using UnityEngine;
using Xunit;

public class CommunicatorTests
{
	static byte[] HeartBeatOf(int id)
	{
		return Fresh.Sent(nm => nm.NSHeartBeat(id, 0));
	}

	[Fact]
	public void TheServerDropsAClientSilentForFiveSeconds()
	{
		BaseCommunicator bc = Fresh.Network(true);
		bc.playerCount = 2;
		// One client, player 1, is connected. Its name and load-out are seeded so the drop can be
		// seen clearing them.
		Network.connections = new NetworkPlayer[] { new NetworkPlayer(1) };
		BaseCommunicator.namesArray[0] = "Host";
		BaseCommunicator.namesArray[1] = "Guest";
		BaseCommunicator.playersLoadOutArray[1] = new LoadOutPacket();
		Frames.Run(30 * 3);
		// Neither a disconnect for player 2, who is not connected, nor a heartbeat from id 5000
		// throws or changes when player 1 is dropped.
		bc.OnPlayerDisconnectedCom(new NetworkPlayer(2));
		BaseCommunicator.NRHeartBeat(HeartBeatOf(1));
		BaseCommunicator.NRHeartBeat(HeartBeatOf(5000));
		// 120 frames after player 1's last heartbeat, nothing has been closed.
		Frames.Run(30 * 4);
		Assert.Empty(Network.calls);
		Frames.Run(30 * 2);
		// After 60 more frames the server removes player 1's RPCs and closes its connection. It
		// also lists "Guest" as having left and empties slot 1.
		Assert.Equal(new[] { "RemoveRPCs 1", "CloseConnection 1" }, Network.calls);
		Assert.Equal("Guest", Assert.Single(leaveGame.leftList));
		Assert.Null(BaseCommunicator.playersLoadOutArray[1]);
	}

	[Fact]
	public void AClientLeavesASilentServerUnlessTheTimesWereReset()
	{
		BaseCommunicator bc = Fresh.Network(false);
		Frames.Run(3);
		BaseCommunicator.NRHeartBeat(HeartBeatOf(0));
		Frames.Run(30 * 4);
		// This disconnect event restarts the silence timer. The client stays connected 180 frames
		// after the heartbeat, though the host dropped at that point, and leaves only after 120
		// more.
		bc.OnPlayerDisconnectedCom(new NetworkPlayer(1));
		Frames.Run(30 * 2);
		Assert.Empty(Network.calls);
		Frames.Run(30 * 4);
		Assert.Equal("Disconnect", Assert.Single(Network.calls));
		// Once the disconnection callback arrives, the communicator's object is destroyed.
		bc.OnDisconnectedFromServerCom(NetworkDisconnection.LostConnection);
		Assert.True(bc.gameObject == null);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void ALoadOutIsStoredByIdAndTheServerRelaysIt(bool server)
	{
		Fresh.Network(server);
		BaseCommunicator.NRsingleLoadOut(new LoadOutEvent { id = 2, loadout = new LoadOutPacket { name = "Ann" } }.Serialize());
		// Id 1000 is ignored without an exception. Id 2 is stored in both roles, and only the
		// server relays it as NRsingleLoadOutPC.
		BaseCommunicator.NRsingleLoadOut(new LoadOutEvent { id = 1000 }.Serialize());
		Assert.Equal("Ann", BaseCommunicator.playersLoadOutArray[2].name);
		Assert.Equal(server ? new[] { "NRsingleLoadOutPC" } : new string[0], NetworkView.sent.ConvertAll(c => c.name));
	}

	[Fact]
	public void NamesAreCopiedAndRelayed()
	{
		BaseCommunicator bc = Fresh.Network(true);
		// Names are copied into namesArray by position; the server then relays them as
		// NRStringIdsPC.
		BaseCommunicator.NRStringIds(BitSerializer.Serialize(new[] { "A", "B" }));
		Assert.Equal("B", BaseCommunicator.namesArray[1]);
		Assert.Equal("NRStringIdsPC", Fresh.LastRPC().name);
		// NRScoreSync only sends NRScoreSyncPC; namesArray changes when that PC handler applies
		// the bytes.
		bc.NRScoreSync(BitSerializer.Serialize(new[] { "C" }));
		Assert.Equal("NRScoreSyncPC", Fresh.LastRPC().name);
		bc.NRScoreSyncPC((byte[])Fresh.LastRPC().args[0]);
		Assert.Equal("C", BaseCommunicator.namesArray[0]);
	}

	[Fact]
	public void ALoadOutInputIsTakenForOneselfAndStoredForAnother()
	{
		BaseCommunicator bc = Fresh.Network(true);
		// selfInfo comes first, so id 0 is this player and entry 1 is another.
		ReceiverObject.playersList = new List<PlayerInfo> { ReceiverObject.selfInfo, new PlayerInfo { gameId = 1 } };
		// Input for this player sets Tutorial.b_loadouts, saves the load-out to ConfigSaver and
		// writes the team into the first list entry.
		bc.updateLoadOuts(new LoadOutInput { id = 0, teamId = 1, loadout = new LoadOutPacket { name = "mine" } }.Serialize());
		Assert.True(Tutorial.b_loadouts);
		Assert.Equal("mine", ConfigSaver.playerLoadOut.name);
		Assert.Equal(1, ReceiverObject.playersList[0].teamId);
		// Input for another id is stored in its slot and leaves the saved load-out alone.
		bc.updateLoadOuts(new LoadOutInput { id = 1, teamId = 0, loadout = new LoadOutPacket { name = "theirs" } }.Serialize());
		Assert.Equal("theirs", BaseCommunicator.playersLoadOutArray[1].name);
		Assert.Equal("mine", ConfigSaver.playerLoadOut.name);
		// Input without a load-out leaves its slot null.
		bc.updateLoadOuts(new LoadOutInput { id = 2 }.Serialize());
		Assert.Null(BaseCommunicator.playersLoadOutArray[2]);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void ATeamChangeSetsTheSlotsTeam(bool server)
	{
		Fresh.Network(server);
		TheRules.tr.TeamId = 0;
		ReceiverObject.selfInfo.gameId = 1;
		BaseCommunicator.playersLoadOutArray[1] = new LoadOutPacket();
		// Slot 1 takes team 1 in both roles. Only the client adopts team 1 in TheRules, even
		// though its selfInfo.gameId is 1 here as well. Only the server sends an RPC.
		BaseCommunicator.NRTeamChangeRequest(Fresh.Sent(nm => nm.NSRequestTeamChange(1, 1, 2, 0)));
		Assert.Equal(1, BaseCommunicator.playersLoadOutArray[1].teamId);
		Assert.Equal(server ? 0 : 1, TheRules.tr.TeamId);
		Assert.Equal(server ? 1 : 0, NetworkView.sent.Count);
	}

	[Fact]
	public void AClientIsGivenItsIdAndKeepsIt()
	{
		BaseCommunicator bc = Fresh.Network(true);
		bc.playerCount = 3;
		// The handshake runs as a chain in which each call produces the next RPC. It goes NRGetID
		// from player 2, then GiveIds aimed at player 2, then ServerRequest, then NRGetId_EXT.
		bc.NRGetID(new NetworkMessageInfo { sender = new NetworkPlayer(2) });
		Assert.Equal("GiveIds", Fresh.LastRPC().name);
		Assert.Equal("2", Fresh.LastRPC().target.ToString());
		bc.GiveIds(new byte[0]);
		Assert.Equal("ServerRequest", Fresh.LastRPC().name);
		bc.ServerRequest(new NetworkPlayer(2));
		Assert.Equal("NRGetId_EXT", Fresh.LastRPC().name);
		bc.NRGetId_EXT((byte[])Fresh.LastRPC().args[0]);
		BaseCommunicator.playersLoadOutArray[3] = new LoadOutPacket();
		// After the handshake, the client's name lands in slot 3, the value playerCount held.
		bc.UpdateNamesofClientsPC(BitSerializer.Serialize("Neo"));
		Assert.Equal("Neo", BaseCommunicator.playersLoadOutArray[3].name);
	}

	[Fact]
	public void ALeavingPlayersNameGoesOnTheLeftList()
	{
		BaseCommunicator bc = Fresh.Network(true);
		Level.Make("Loading", Vector3.zero, typeof(LT)).SetActive(true);
		// The leaving player's name is taken from listOfNames at the disconnecting player's index,
		// here 1.
		GameObject.Find("Loading").GetComponent<LT>().listOfNames = new[] { "Me", "Guest" };
		bc.PlayerDisconnect(new NetworkPlayer(1));
		Assert.Equal("Guest", Assert.Single(leaveGame.leftList));
	}

	[Fact]
	public void MessagesGoToTheServerAsRPCsNamedAfterThem()
	{
		BaseCommunicator bc = Fresh.Network(false);
		// A client's message goes to the server whatever mode is given. The RPC name drops the
		// leading "e" of the enum and adds "PC", so eNRspawn becomes NRspawnPC.
		bc.SendMessage(NetworkManager.eNR.eNRspawn, RPCMode.Others, new byte[] { 9 });
		Assert.Equal("NRspawnPC", Fresh.LastRPC().name);
		Assert.Equal(RPCMode.Server, Fresh.LastRPC().target);
		// RequestId addresses the given player, 4, rather than the mode.
		bc.RequestId("NRGetId_EXT", RPCMode.All, new NetworkPlayer(4), new byte[0]);
		Assert.Equal("4", Fresh.LastRPC().target.ToString());
	}
}
