// Stand-in for the Game Center plug-in (a sign-in service, not rebuilt): the player is signed out until the
// host or a test signs in, and the friends are only those the host or a test gives it.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GameCenterCross
{
	public class GameCenterAchievement { }
}

public class GameCenterPlayer
{
	public string playerId;
}

public class GameCenterScore { }

public class GKBase
{
	public static bool iOSGCCapable { get { return Application.platform == RuntimePlatform.IPhonePlayer; } }
}

public class GKLocalPlayer
{
	public static GKLocalPlayer localPlayer = new GKLocalPlayer();
	public static bool isAuthenticated;
	public List<GameCenterPlayer> friends = new List<GameCenterPlayer>();
	// 1 once Game Center has answered a request for friends
	public int respStatus;

	public int retrieveFriends()
	{
		respStatus = 1;
		return friends.Count;
	}
}

public class IOSLobby
{
	public static Action<List<GameCenterPlayer>> idDelegate;
	public static List<string> shownControllers = new List<string>();
	public static void showController(string name) { shownControllers.Add(name); }
}
