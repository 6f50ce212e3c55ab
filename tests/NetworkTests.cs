/*
 * Checks which communicator NetworkManager picks for each platform. It also checks how the send
 * methods tag each packet with a PacketType byte and route it over MCSession peers. The routes are
 * the server only, the other peers, or all peers including this one.
 */
using System;
using NetworkPackets;
using UnityEngine;
using Xunit;

public class NetworkTests
{
	[Theory]
	[InlineData(RuntimePlatform.WindowsPlayer, typeof(BTGameManager))]
	[InlineData(RuntimePlatform.IPhonePlayer, typeof(GKGameManager))]
	[InlineData(RuntimePlatform.Android, null)]
	public void ThePlatformPicksTheCommunicator(RuntimePlatform platform, Type expected)
	{
		Fresh.Start();
		Application.platform = platform;
		Level.Network();
		// Windows gets BTGameManager, iPhone gets GKGameManager, and Android gets none.
		Assert.Equal(expected, NetworkManager.communicator == null ? null : NetworkManager.communicator.GetType());
	}

	[Fact]
	public void ABulletArrivesAtThePeerTaggedAndReadsBack()
	{
		Fresh.Network(true);
		NetworkManager.netManager.NSbulletPacket(new Vector3(1, 2, 3), new Vector3(-1, 0, 0.5f), 7);
		Assert.Equal((byte)PacketType.Bullet, Assert.Single(Fresh.peer.Received)[0]);
		Bullet b = Bullet.Deserialize(Fresh.Sent(nm => { }));
		Assert.Equal(7, b.id);
		// Coordinates travel as integers at 164 per unit, so 1 becomes 164, -1 becomes -164 and
		// 0.5 becomes 82.
		Assert.Equal(new[] { 164, 328, 492, -164, 0, 82 }, new int[] { b.bulletFrom.x, b.bulletFrom.y, b.bulletFrom.z, b.bulletTo.x, b.bulletTo.y, b.bulletTo.z });
	}

	[Fact]
	public void ServerOthersAndAllReachTheirPeers()
	{
		Fresh.Network(false);
		BaseCommunicator c = NetworkManager.communicator;
		MCSession other = new MCSession("other");
		c.MCsession.Connect(other);
		// A client's heartbeat reaches only the server peer. The die packet reaches both other
		// peers but not this one.
		NetworkManager.netManager.NSHeartBeat(3, 0);
		Assert.Empty(other.Received);
		Assert.Equal((byte)PacketType.HeartBeat, Assert.Single(Fresh.peer.Received)[0]);
		NetworkManager.netManager.NSdiePacket(1, 2, 3, 0);
		Assert.Single(other.Received);
		Assert.Equal(2, Fresh.peer.Received.Count);
		Assert.Empty(c.MCsession.Received);
		NetworkManager.netManager.NSLoadMap(4);
		// LoadMap reaches every peer, this one included; the map 4 is read as an Int32 after the
		// one-byte tag.
		Assert.Equal(4, BitConverter.ToInt32(Assert.Single(c.MCsession.Received), 1));
		Assert.Equal(2, other.Received.Count);
	}

	[Fact]
	public void TheHostIsItsOwnServerAndAMissingServerGetsNothing()
	{
		Fresh.Network(true);
		BaseCommunicator c = NetworkManager.communicator;
		NetworkManager.netManager.NSgameInfo();
		// On the host, game info goes to its own session, not to the peer, with id 0.
		Assert.Equal((byte)PacketType.GameInfo, Assert.Single(c.MCsession.Received)[0]);
		Assert.Empty(Fresh.peer.Received);
		Assert.Equal(0, GameInfo.Deserialize(Fresh.Sent(nm => nm.NSgameInfo())).info.id);

		NetworkManager.isServer = false;
		MCSession gone = new MCSession("gone");
		c.serverPeer = gone.MyPeerID;
		// serverPeer names a session that is not connected, so the request never arrives and a log
		// line records that.
		NetworkManager.netManager.NSRequestTeamChange(1, 1, 2, 0);
		Assert.Empty(gone.Received);
		Assert.Contains(Debug.logs, l => l.Contains("TeamChangeRequest not sent"));
	}

	[Fact]
	public void TheReadyArrayHasAPlaceForEachPeerAndThisOne()
	{
		Fresh.Network(true);
		NetworkManager.communicator.MCsession.Connect(new MCSession("other"));
		NetworkManager.netManager.ResetReadyArray();
		// Three entries, all false: the extra session, Fresh.peer and this one.
		Assert.Equal(new bool[3], NetworkManager.allReady);
	}
}
