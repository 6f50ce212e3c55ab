// The start: sets the engine up as a Windows player hosting a match, builds the level and runs its frames,
// with a client's device joined to the match and its messages arriving as the engine would deliver them.
using System;
using UnityEngine;
using NetworkPackets;

public static class Program
{
	public static void Main()
	{
		Application.platform = RuntimePlatform.WindowsPlayer;
		Screen.width = 1024;
		Screen.height = 768;
		PlayerPrefs.SetString("HUDWeaponStats", "001");
		HUDFPS.showIt = true;
		Network.isServer = true;
		NetworkManager.isServer = true;
		Network.connections = new NetworkPlayer[] { new NetworkPlayer(1) };
		// the player as Game Center's sign-in would give it
		ReceiverObject.selfInfo = new PlayerInfo { alias = "Slayer", gameId = 0, gameCenterId = "G:host" };

		Level.Build();
		Level.BuildArena(2);
		Arena.localPlayerId = 0;
		MCSession client = new MCSession("client");
		NetworkManager.communicator.MCsession.Connect(client);
		BaseCommunicator.bc.playerCount = 2;

		Frames.Run(5, 1f / 60f);

		// what this device sends to the client
		NetworkManager nm = NetworkManager.netManager;
		nm.ResetReadyArray();
		nm.NSbulletPacket(new Vector3(1, 2, 3), new Vector3(4, 5, 6), 0);
		nm.NSLoadMap(2);
		Console.WriteLine("client received " + client.Received.Count + " packets, the first tagged " + (PacketType)client.Received[0][0]);

		// what this device, the server, sent to the server runs here; then what the client sends
		NetworkView view = Level.network.GetComponent<NetworkView>();
		view.Deliver(NetworkView.sent[0].name, NetworkView.sent[0].args);
		PlayerInfo guest = new PlayerInfo { alias = "Guest", gameId = 1, gameCenterId = "G:client" };
		view.Deliver("ReceiveConfigPC", new ConfigTransporter { val = guest }.Serialize());
		view.Deliver("NRsingleLoadOutPC", new LoadOutEvent { id = 1, loadout = new LoadOutPacket { name = "Guest" } }.Serialize());
		view.Deliver("NRbulletReceivePC", Marshalled(new Bullet { id = 1 }));
		view.Deliver("NRdieReceivePC", Marshalled(new Die(1, 0, 2, 0)));
		view.Deliver("NRKOHPC", new Kill { killerId = 1, victimId = 0, killerTeamId = 1, weaponId = 0 }.Serialize());
		view.Deliver("NRGoatPC", new GoatEvent { currentPlayerId = 1 }.Serialize());
		view.Deliver("NRStartGamePC", new byte[0]);
		Frames.Run(5);
		view.Deliver("NREndGamePC", new byte[0]);

		Console.WriteLine("players: " + ReceiverObject.playersList.Count + ", kills " + PlayerStats.kills + ", goat owner " + Arena.arena.pawns[1].gameObject.name.Equals(((GameTypeGoat)Arena.gameTypeBase).goat.owner.name));
		Console.WriteLine("on screen: " + GUI.labels[GUI.labels.Count - 1] + ", level loaded " + Application.loadedLevelName + ", spawned at " + BaseCommunicator.arenaObj.transform.position);
		Console.WriteLine("match started " + Arena.gameTypeBase.gameStarted + ", scoreboard " + Arena.gameTypeBase.showScoreBoard + ", RPCs sent " + NetworkView.sent.Count);

		// the timing test, ticked on: it pauses the game when done
		Level.rayTest.GetComponent<RayCastPerformanceTest>().runTest = true;
		Frames.Run(5);
		Console.WriteLine("frames run: " + Time.frameCount + (Frames.paused ? ", paused" : ""));
	}

	static byte[] Marshalled<T>(T packet) where T : struct
	{
		byte[] bytes = new byte[System.Runtime.InteropServices.Marshal.SizeOf(packet)];
		System.Runtime.InteropServices.GCHandle h = System.Runtime.InteropServices.GCHandle.Alloc(bytes, System.Runtime.InteropServices.GCHandleType.Pinned);
		System.Runtime.InteropServices.Marshal.StructureToPtr(packet, h.AddrOfPinnedObject(), false);
		h.Free();
		return bytes;
	}
}
