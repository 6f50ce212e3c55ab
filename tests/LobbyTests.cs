/*
 * Drives Lobby and IOSStarterScript through fields that the tests set and read on Application,
 * GKLocalPlayer and IOSLobby. It covers loading the lobby scene, the matchmaker callbacks
 * delivered by SendMessage and friend lookups after sign-in. It also covers the latency round trip
 * carried over BaseCommunicator RPCs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class LobbyTests
{
	static Lobby MakeLobby()
	{
		GameObject go = Level.Make("MatchLobby", Vector3.zero, typeof(Lobby));
		go.SetActive(true);
		return go.GetComponent<Lobby>();
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void TheLobbyLoadsTheLobbySceneOutsideTheEditor(bool editor)
	{
		Fresh.Network(false);
		Application.isEditor = editor;
		MakeLobby();
		Frames.Run(1);
		// Outside the editor, the lobby loads loadOutServer on its first frame; in the editor
		// nothing is loaded.
		Assert.Equal(editor ? null : "loadOutServer", Application.loadedLevelName);
	}

	[Fact]
	public void TheMatchmakerCallbacksLoadLogAndCount()
	{
		BaseCommunicator bc = Fresh.Network(false);
		Lobby lobby = MakeLobby();
		// Cleared so that the load done by the callback can be seen.
		Application.loadedLevelName = null;
		lobby.gameObject.SendMessage("findMatchFinished", 1);
		Assert.Equal("loadOutServer", Application.loadedLevelName);
		lobby.gameObject.SendMessage("FindmatchFailed", "timeout");
		// A failed search logs the localized message at error level. An unknown key is returned
		// unchanged by GetValue.
		Assert.Equal("Error: No match was found. Please try again.", Debug.logs[Debug.logs.Count - 1]);
		Assert.Equal("No.Such.Key", SLocalizationManager.GetValue("No.Such.Key"));
		lobby.gameObject.SendMessage("playerConnected", "G:2");
		Assert.Equal(1, bc.playerCount);
	}

	[Fact]
	public void FriendsAreAskedForOnceSignedInAndTheAnswerHandedOnOnce()
	{
		Fresh.Network(false);
		Lobby lobby = MakeLobby();
		Frames.Run(2);
		// No response arrives in the two frames before sign-in.
		Assert.False(lobby.receivedResponse);
		GKLocalPlayer.isAuthenticated = true;
		GKLocalPlayer.localPlayer.friends.Add(new GameCenterPlayer { playerId = "G:friend" });
		lobby.PlayerAuthenticated();
		Assert.Equal("Error: friends 1", Debug.logs[Debug.logs.Count - 1]);
		IOSLobby.idDelegate(GKLocalPlayer.localPlayer.friends);
		// friendsIds is private and read by reflection. The delegate fills it with each friend's
		// playerId.
		Assert.Equal(new[] { "G:friend" }, (List<string>)typeof(Lobby).GetField("friendsIds", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(lobby));
		int answers = 0;
		IOSLobby.idDelegate += list => answers++;
		// The extra handler counts calls. Over three frames it fires once and receivedResponse
		// becomes true. After test is set, three more frames fire it three more times, for 4 in
		// all.
		Frames.Run(3);
		Assert.Equal(1, answers);
		Assert.True(lobby.receivedResponse);
		lobby.test = true;
		Frames.Run(3);
		Assert.Equal(4, answers);
	}

	[Fact]
	public void TheStarterShowsTheHostLobbyAndLoadsItsScene()
	{
		BaseCommunicator bc = Fresh.Network(false);
		GameObject go = Level.Make("IOSStarter", Vector3.zero, typeof(IOSStarterScript));
		go.GetComponent<IOSStarterScript>().sceneName = "Arena1";
		go.SetActive(true);
		Frames.Run(1);
		// The first frame shows only the HostLobby controller.
		Assert.Equal("HostLobby", Assert.Single(IOSLobby.shownControllers));
		go.SendMessage("LoadScene");
		Assert.Equal("Arena1", Application.loadedLevelName);
		go.SendMessage("playerConnected", "G:2");
		Assert.Equal(1, bc.playerCount);
		go.SendMessage("FindmatchFailed", "timeout");
		Assert.Equal("find match error: timeout", Debug.logs[Debug.logs.Count - 1]);
	}

	[Fact]
	public void TheLatencyCheckGoesToTheServerAndBack()
	{
		BaseCommunicator bc = Fresh.Network(false);
		IOSStarterScript.selfGameId = 2;
		IOSStarterScript.selfGameCenterId = "G:me";
		Frames.Run(3);
		IOSStarterScript.SendLatencyCheckMessageWithGameId();
		Assert.Equal("NRlatencyCheckPC", Fresh.LastRPC().name);
		byte[] check = (byte[])Fresh.LastRPC().args[0];
		// The check's first four bytes hold selfGameId as an Int32.
		Assert.Equal(2, BitConverter.ToInt32(check, 0));
		Frames.Run(6);
		bc.NRlatencyBroadcastPC(check);
		// With six frames between sending the check and the broadcast coming back, latency reads
		// 0.2.
		Assert.Equal(0.2f, IOSStarterScript.latency, 3);
		Assert.Equal("NRlatencySendBackPC", Fresh.LastRPC().name);
		// The reply is NRlatencySendBackPC, carrying "G:me" as bytes followed by the check.
		Assert.Equal("G:me".ToBytes().Concat(check), (byte[])Fresh.LastRPC().args[0]);
		bc.NRlatencyCheckPC(check);
		Assert.Equal("NRlatencyBroadcastPC", Fresh.LastRPC().name);
		// A received check is rebroadcast with the id 2 placed in front of it.
		Assert.Equal(2.ToBytes().Concat(check), (byte[])Fresh.LastRPC().args[0]);
	}
}
