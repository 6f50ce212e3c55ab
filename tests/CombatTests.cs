/*
 * Exercises the combat handlers of BaseCommunicator against arenas built by Level.BuildArena. Each
 * test serializes a packet through a NetworkManager send method inside Fresh.Sent. It then feeds
 * the bytes to a static NR handler or to an instance PC handler. Finally it checks the effect on
 * HUD, PlayerStats, ScoreManager or the goat's owner, and the RPCs recorded in NetworkView.sent.
 * The server flag passed to Fresh.Network decides whether a handler applies an event, forwards it
 * or relays it.
 */
using System.Collections.Generic;
using NetworkPackets;
using UnityEngine;
using Xunit;

public class CombatTests
{
	[Fact]
	public void ShotsAndExplosivesReadTheShooterFromTheirPackets()
	{
		Fresh.Network(true);
		Level.BuildArena(2);
		Frames.Run(1);
		byte[] projectile = Fresh.Sent(nm => nm.NSProjectilePacket(1, 0, Vector3.zero, 2));
		byte[] m32 = Fresh.Sent(nm => nm.NSM32Packet(1, 0, Vector3.zero, 2, 5));
		// In both packet kinds the shooter id is the first argument of the send call.
		Assert.Equal(1, new ProjectileEvent(Projectile.Deserialize(projectile)).shooterId);
		Assert.Equal(1, new M32Event(M32Packet.Deserialize(m32)).shooterId);
		BaseCommunicator.NRprojectileReceive(projectile);
		BaseCommunicator.NRM32Receive(m32);
		BaseCommunicator.NRbulletReceive(Fresh.Sent(nm => nm.NSbulletPacket(Vector3.zero, Vector3.zero, 1)));
		// On the server, none of the three handlers sends an RPC.
		Assert.Empty(NetworkView.sent);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void AGrenadeIsHeardOnTheServerAndForwardedByAClient(bool server)
	{
		Fresh.Network(server);
		Level.BuildArena(2);
		Frames.Run(1);
		byte[] grenade = Fresh.Sent(nm => nm.NSgrenadePacket(1, 2, Vector3.zero, Vector3.zero, (ProjectileInfo)0));
		Assert.Equal(1, new GrenadeEvent(Grenade.Deserialize(grenade)).shooterId);
		BaseCommunicator.NRgrenadeReceive(grenade);
		// Only a client passes the grenade on, as NRgrenadeReceivePC; the server handles it
		// without sending anything.
		Assert.Equal(server ? new string[0] : new[] { "NRgrenadeReceivePC" }, NetworkView.sent.ConvertAll(c => c.name));
	}

	[Fact]
	public void TheHitMarkerShowsOnlyForTheLocalPlayersDamageAFrameLater()
	{
		BaseCommunicator bc = Fresh.Network(false);
		Level.BuildArena(2);
		Frames.Run(1);
		// The first damage packet, sent with 0 then 1 in its id places, never raises the marker.
		// The second has those two values swapped and arrives through the PC handler. It leaves
		// the marker off until one more frame runs.
		BaseCommunicator.NRdamageReceive(Fresh.Sent(nm => nm.NSdamagePacket(0, Vector3.zero, Vector3.zero, 10, 1, 0)));
		Assert.False(HUD.hud.showHitMarker);
		bc.NRdamageReceivePC(Fresh.Sent(nm => nm.NSdamagePacket(1, Vector3.zero, Vector3.zero, 10, 0, 0)));
		Assert.False(HUD.hud.showHitMarker);
		Frames.Run(1);
		Assert.True(HUD.hud.showHitMarker);
	}

	[Fact]
	public void ADeathCountsTheLocalPlayersKillsAndDeaths()
	{
		BaseCommunicator bc = Fresh.Network(false);
		Level.BuildArena(2);
		Frames.Run(1);
		// A die packet with 1 then 0 counts a kill at once. The swapped packet, through the PC
		// handler, adds the death only after the next frame, and kills stay at 1.
		BaseCommunicator.NRdieReceive(Fresh.Sent(nm => nm.NSdiePacket(1, 0, 3, 0)));
		Assert.Equal(1, PlayerStats.kills);
		Assert.Equal(0, PlayerStats.deaths);
		bc.NRdieReceivePC(Fresh.Sent(nm => nm.NSdiePacket(0, 1, 3, 0)));
		Assert.Equal(0, PlayerStats.deaths);
		Frames.Run(1);
		Assert.Equal(1, PlayerStats.deaths);
		Assert.Equal(1, PlayerStats.kills);
	}

	/// <summary>
	/// Victim and weapon are fixed at 0, so only the killer's id and claimed team vary between
	/// calls.
	/// </summary>
	static byte[] KillOf(int killerId, int killerTeamId)
	{
		return new Kill { killerId = killerId, victimId = 0, killerTeamId = killerTeamId, weaponId = 0 }.Serialize();
	}

	[Fact]
	public void TheServerScoresAKillAndIgnoresTheWrongOnes()
	{
		BaseCommunicator bc = Fresh.Network(true);
		Level.Make("Scores", Vector3.zero, typeof(ScoreManager), typeof(Analytics_CS)).SetActive(true);
		// The players list puts id 0 on team 0 and id 1 on team 1; each kill's claimed team is
		// compared against it.
		ReceiverObject.playersList = new List<PlayerInfo> { new PlayerInfo { teamId = 0 }, new PlayerInfo { teamId = 1 } };
		// A valid kill by 1 on team 0 adds one to kills[1] and one to shots under "Flagless".
		bc.NRKOHPC(KillOf(1, 0));
		Assert.Equal(1, ScoreManager.sm.kills[1]);
		Assert.Equal(1, ScoreManager.sm.shots["Flagless"]);
		// Three kills are rejected: id 2 has no entry in the list, -1 is negative, and killer 1
		// claims team 1. None of them changes either count or sends anything.
		BaseCommunicator.NRKOH(KillOf(2, 0));
		BaseCommunicator.NRKOH(KillOf(-1, 0));
		BaseCommunicator.NRKOH(KillOf(1, 1));
		Assert.Equal(1, ScoreManager.sm.kills[1]);
		Assert.Equal(1, ScoreManager.sm.shots["Flagless"]);
		Assert.Empty(NetworkView.sent);
	}

	[Fact]
	public void AClientForwardsAKill()
	{
		Fresh.Network(false);
		ReceiverObject.playersList = new List<PlayerInfo> { new PlayerInfo { teamId = 0 }, new PlayerInfo { teamId = 1 } };
		// A client does not score the kill itself; it sends it on as NRKOHPC.
		BaseCommunicator.NRKOH(KillOf(1, 0));
		Assert.Equal("NRKOHPC", Fresh.LastRPC().name);
	}

	static GamePiece GoatOwner()
	{
		// Reads the owner through a cast to GameTypeGoat, so the arena's game type must be that
		// type.
		return ((GameTypeGoat)Arena.gameTypeBase).goat.owner;
	}

	[Fact]
	public void ACaptureIsGrantedToTheRequester()
	{
		BaseCommunicator bc = Fresh.Network(true);
		Level.BuildArena(3);
		Frames.Run(1);
		// The server answers a capture request for pawn 2 with an NRGoatPC RPC. Applying that
		// RPC's own bytes makes pawn 2 the owner.
		bc.NRgoatCapReqPC(Fresh.Sent(nm => nm.NSGoatCapReq(2)));
		Assert.Equal("NRGoatPC", Fresh.LastRPC().name);
		bc.NRGoatPC((byte[])Fresh.LastRPC().args[0]);
		Assert.Same(Arena.arena.pawns[2], GoatOwner());
	}

	[Fact]
	public void TheServerBroadcastsAStampedCopyAndAppliesIt()
	{
		Fresh.Network(true);
		Level.BuildArena(2);
		Frames.Run(1);
		TheRules.tr.TeamId = 1;
		// The server stamps the copy it rebroadcasts with uniqueId, received and serialized, and
		// keeps team 1. It applies the event even though that team equals its own TeamId.
		BaseCommunicator.NRGoat(new GoatEvent { currentPlayerId = 1, teamId = 1 }.Serialize());
		GoatEvent copy = GoatEvent.Deserialize((byte[])Fresh.LastRPC().args[0]);
		Assert.Equal(1, copy.uniqueId);
		Assert.Equal(1, copy.teamId);
		Assert.NotNull(copy.received);
		Assert.NotNull(copy.serialized);
		Assert.Same(Arena.arena.pawns[1], GoatOwner());
	}

	[Fact]
	public void AClientAppliesOnlyTheOtherTeamsGoat()
	{
		Fresh.Network(false);
		Level.BuildArena(2);
		Frames.Run(1);
		TheRules.tr.TeamId = 1;
		// The client ignores an event for its own team 1. An event for team 0 sets the owner, and
		// the client sends nothing either way.
		BaseCommunicator.NRGoat(new GoatEvent { currentPlayerId = 1, teamId = 1 }.Serialize());
		Assert.Null(GoatOwner());
		BaseCommunicator.NRGoat(new GoatEvent { currentPlayerId = 1, teamId = 0 }.Serialize());
		Assert.Same(Arena.arena.pawns[1], GoatOwner());
		Assert.Empty(NetworkView.sent);
	}
}
