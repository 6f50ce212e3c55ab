/*
 * Follows a match through BaseCommunicator: starting and ending, map loading, spawner requests,
 * player state updates and host takeover on disconnect. It also covers the ReceiverObject config
 * exchange and the walkthrough level cycle. Most tests build an arena, run a frame, then call a
 * static NR or instance PC handler and read the shared statics.
 */
using System.Collections.Generic;
using NetworkPackets;
using UnityEngine;
using Xunit;

public class MatchTests
{
	[Fact]
	public void TheMapIsLoadedAndTheMatchStartsAndEnds()
	{
		Fresh.Start();
		Level.BuildArena(1);
		Frames.Run(1);
		BaseCommunicator.NRStartGame(new byte[0]);
		// Before Level.Network, NRStartGame has no effect; after it the game is started.
		Assert.False(Arena.gameTypeBase.gameStarted);
		Level.Network();
		Assert.True(Arena.gameTypeBase.gameStarted);
		Arena.gameTypeBase.gameStarted = false;
		BaseCommunicator.bc.NRStartGamePC(new byte[0]);
		Assert.True(Arena.gameTypeBase.gameStarted);
		BaseCommunicator.NREndGame(new byte[0]);
		Assert.True(Arena.gameTypeBase.showScoreBoard);
		BaseCommunicator.NRLoadMap(new LoadMap { map = 3 }.Serialize());
		// Map 3 loads level index 3.
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void EachSpawnerAsksToSpawnAtItsPlaceWithTheNextId()
	{
		BaseCommunicator bc = Fresh.Network(true);
		int first = GM_Spawner_CS.getCrrID();
		Level.Make("Spawner", new Vector3(3, 0, 4), typeof(GM_Spawner)).SetActive(true);
		Level.Make("Spawner", new Vector3(5, 0, 0), typeof(GM_Spawner)).SetActive(true);
		Frames.Run(1);
		Assert.Equal(new[] { "NRspawnPC", "NRspawnPC" }, NetworkView.sent.ConvertAll(c => c.name));
		// Each spawner sends NRspawnPC. The second request carries the id after the one read
		// beforehand.
		Assert.Equal(first + 1, PC_Spawn.Deserialize((byte[])Fresh.LastRPC().args[0]).playerId);
		bc.NRspawnPC((byte[])NetworkView.sent[0].args[0]);
		// Applying the first request places arenaObj at the first spawner's position, (3,0,4).
		Assert.Equal(new Vector3(3, 0, 4), BaseCommunicator.arenaObj.transform.position);
		bc.NSspawn(2);
		Assert.Equal("NRspawnPC", Fresh.LastRPC().name);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void APlayerStateMovesThePawnAndTheServerPassesItOn(bool server)
	{
		Fresh.Network(server);
		Level.BuildArena(2);
		Frames.Run(1);
		BaseCommunicator.NRsetPlayerState(new SetPlayerState { id = 1, x = 5 }.Serialize());
		// x 5 moves pawn 1 to (5,0,0) in both roles; only the server relays the state.
		Assert.Equal(new Vector3(5, 0, 0), Arena.arena.pawns[1].transform.position);
		Assert.Equal(server ? new[] { "NRsetPlayerStatePC" } : new string[0], NetworkView.sent.ConvertAll(c => c.name));
	}

	[Fact]
	public void ADisconnectMakesThisPlayerTheHost()
	{
		Fresh.Start();
		BaseCommunicator.prepareForDisconnect();
		Assert.True(BaseCommunicator.shouldDisconnect);
		Assert.True(NetworkManager.isServer);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void TheFirstReceiverBuildsTheConfigAndLaterOnesBroadcastThePlayer(bool server)
	{
		Fresh.Network(server);
		Level.Make("MatchLobby", Vector3.zero, typeof(Lobby)).SetActive(true);
		Level.Make("ReceiverObject", Vector3.zero, typeof(ReceiverObject)).SetActive(true);
		Assert.Empty(ReceiverObject.playersList);
		Assert.Empty(NetworkView.sent);
		Level.Make("ReceiverObject", Vector3.zero, typeof(ReceiverObject)).SetActive(true);
		Assert.Equal("ReceiveConfigPC", Fresh.LastRPC().name);
		// The first ReceiverObject sends nothing. The second sends ReceiveConfigPC. On the server
		// it also adds one player and sets the lobby's receivedResponse, and on a client it does
		// neither.
		Assert.Equal(server ? 1 : 0, ReceiverObject.playersList.Count);
		Assert.Equal(server, GameObject.Find("MatchLobby").GetComponent<Lobby>().receivedResponse);
	}

	static byte[] ConfigOf(string alias, string gameCenterId)
	{
		return new ConfigTransporter { val = new PlayerInfo { alias = alias, gameCenterId = gameCenterId, gameId = 1 } }.Serialize();
	}

	[Fact]
	public void AKnownPlayerIsRefreshedUntilItVotesAndANewOneAdded()
	{
		BaseCommunicator bc = Fresh.Network(true);
		ReceiverObject.playersList = new List<PlayerInfo>();
		// The same gameCenterId refreshes the alias to B. Once voteValue is set, the entry is
		// frozen and C is ignored. A new id, G:y, adds a second player.
		bc.ReceiveConfigPC(ConfigOf("A", "G:x"));
		BaseCommunicator.NRgameConfig(ConfigOf("B", "G:x"));
		Assert.Equal("B", Assert.Single(ReceiverObject.playersList).alias);
		ReceiverObject.playersList[0].voteValue = 1;
		BaseCommunicator.NRgameConfig(ConfigOf("C", "G:x"));
		Assert.Equal("B", ReceiverObject.playersList[0].alias);
		BaseCommunicator.NRgameConfig(ConfigOf("D", "G:y"));
		Assert.Equal(2, ReceiverObject.playersList.Count);
	}

	[Fact]
	public void TheWalkthroughStepsThroughItsLevels()
	{
		Fresh.Start();
		TheRules.eLvl = TheRules.EWalkthrough.level1;
		// Three steps take level1 to level4.
		for (int i = 0; i < 3; i++)
			ReceiverObject.Demo(null);
		Assert.Equal(TheRules.EWalkthrough.level4, TheRules.eLvl);
		Level.Make("Walkthrough", Vector3.zero, typeof(WalkthroughUI)).SetActive(true);
		// With WalkthroughUI present, the next step wraps to level1 and sets pressToContinue.
		ReceiverObject.Demo(null);
		Assert.Equal(TheRules.EWalkthrough.level1, TheRules.eLvl);
		Assert.True(WalkthroughUI.instance.pressToContinue);
		TheRules.eLvl = (TheRules.EWalkthrough)9;
		// From the value 9, a step lands on level4.
		ReceiverObject.Demo(null);
		Assert.Equal(TheRules.EWalkthrough.level4, TheRules.eLvl);
	}
}
