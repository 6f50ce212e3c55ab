/*
 * Routes incoming network packets, given as byte arrays, to handlers. The send methods here are
 * virtual and empty, and a subclass such as PCCommunicator provides the transport. Static NR
 * methods deserialize a packet and act on it, while the [RPC] methods ending in "PC" are the entry
 * points Unity's networkView calls, and they forward to those NR methods. Many handlers, when
 * running on the server, re-send the same bytes to the other clients under the "PC" name, so a
 * single packet reaches everyone. init must run first, because it sets the static bc that handlers
 * send through and allocates the 1000-slot arrays indexed by player id, including the heartbeat
 * times that checkHeartBeats uses to drop silent players.
 */
using UnityEngine;
using NetworkPackets;
using System.IO;
using System.Xml.Serialization;
using System;


#region GameNetworking


#region Classes

/// <summary>
/// A fixed array of 64 slots with head and tail positions.
/// </summary>
public class CircularBuffer<T>
{

	private const int size = 64;
	private int head;
	private int tail;
	private T[] arr;
}
#endregion

public partial class BaseCommunicator : MonoBehaviour
{

	/// <summary>
	/// A limit in seconds. checkHeartBeats multiplies it by 1000, so with 5 a slot times out once
	/// `time` has moved more than 5000 past that player's last beat.
	/// </summary>
	public const float timeOutTime = 5;

	public const float timeOutTimeWithLoad = 40;

	public static float sFactorDenom;

	public static float aFactorDenom;

	public static float bFactorDenom;

	/// <summary>
	/// init resets these to 300, 100 and 0, and sets all three denominators to 0.
	/// </summary>
	public static float sFactor;

	public static float aFactor;

	public static float bFactor;

	/// <summary>
	/// Set to true by prepareForDisconnect.
	/// </summary>
	public static bool shouldDisconnect = false;


	
	/// <summary>
	/// The single instance, set in init; the static handlers that send through bc throw
	/// NullReferenceException if they run before init.
	/// </summary>
	public static BaseCommunicator bc = null;
	

	private NetworkPackets.LoadOutPacket _loadOutR;


	public static Arena arenaObj;
	/// <summary>
	/// Each stream wraps its own 301-byte array and is created with writable set to false.
	/// </summary>
	private static System.IO.Stream ss;
	private System.IO.MemoryStream op;
	private System.IO.MemoryStream inp;
	
	private NetworkPackets.Position _positionR;
	private NetworkPackets.Bullet _bulletR;
	private NetworkPackets.Damage _damageR;
	private NetworkPackets.Die _dieR;
	private NetworkPackets.Grenade _grenadeR;
	private NetworkPackets.Projectile _projectileR;

	public static float latency;
	/// <summary>
	/// The last time a heartbeat arrived, for each client id. A 0 marks a slot that has already
	/// timed out, and checkHeartBeats skips it until initHeartBeats stamps it again.
	/// </summary>
	public static float[] heartBeats;
	/// <summary>
	/// The upper bound for the player loops in SendAllLoadOuts and checkHeartBeats. It is raised by
	/// the connection callbacks in IOSStarterScript and Lobby and set by
	/// ReceiverObject.playerListAddIfNew.
	/// </summary>
	public int playerCount;

	private float heartTimer = 0;

	/// <summary>
	/// Indexed by player id, with 1000 slots allocated in init; the server keeps its own entries in
	/// slot 0, as updateServer shows.
	/// </summary>
	public static NetworkPackets.LoadOutPacket[] playersLoadOutArray;
	public static string[] namesArray;
	public static string selfGameCenterId;

	/// <summary>
	/// This client's slot, used by the client-side timeout in checkHeartBeats and by
	/// UpdateNamesofClientsPC.
	/// </summary>
	private static int clientId;

	/// <summary>
	/// The base send methods do nothing; only an override such as PCCommunicator's actually sends.
	/// </summary>
	public virtual void SendMessage(NetworkManager.eNR eNR, RPCMode mode, byte[] param, bool reliably = true)
	{

	}
	public virtual void SendMessage(string method, RPCMode mode, byte[] param, bool reliably = true)
	{

	}

	public virtual void SendMessage(string gameObject, string method, RPCMode mode, byte[] param, bool reliably = true)
	{

	}

	public virtual void SendMessage(string method, RPCMode mode,int i, bool reliably = true)
	{

	}
	public virtual void AuthenticateUser()
	{

	}

	public virtual void OnLevelWasLoadedCom()
	{

	}
	public virtual void OnDisconnectedFromServerCom(NetworkDisconnection info)
	{

	}
	public virtual void OnPlayerDisconnectedCom(NetworkPlayer player)
	{

	}

	public virtual void RequestId(string method, RPCMode mode, NetworkPlayer player, byte[] param, bool reliability = true)
	{

	}

	public virtual void OnPlayerConnectedCom(NetworkPlayer player)
	{

	}

	public virtual void OnFailedToConnectCom(NetworkConnectionError error)
	{

	}

	/// <summary>
	/// heartBeats must be allocated before initHeartBeats runs. Stamping every slot with the
	/// current time starts each client's timeout window now, so no one is dropped on the first
	/// check.
	/// </summary>
	public void init()
	{
		bc = this;
		bc.gameObject.name = "CommunicatorBase";
		heartBeats = new float[1000];

		ss = new System.IO.MemoryStream(new byte[301],false);
		op = new System.IO.MemoryStream(new byte[301],false);
		inp = new System.IO.MemoryStream(new byte[301],false);
		playersLoadOutArray = new NetworkPackets.LoadOutPacket[1000];
		namesArray = new string[1000];
		initHeartBeats();

		sFactorDenom = 0;
		aFactorDenom = 0;
		bFactorDenom = 0;
		
		sFactor = 300f;
		aFactor = 100f;
		bFactor = 0;
	}




	/// <summary>
	/// Ids outside the array are ignored. Otherwise the sender's slot gets the current time, which
	/// also revives a slot that had been zeroed by a timeout.
	/// </summary>
	public static void  NRHeartBeat(byte[] data)
	{
			HeartBeat h  = HeartBeat.Deserialize(data);
			if(h.clientId < 0 || h.clientId >= heartBeats.Length)
				return;
			heartBeats[h.clientId] = time;
	} 



	public static void  NRspawn(byte[] data)
	{
		ArenaObject ao = ArenaObject.Deserialize(data);
		arenaObj = ao;
	}




	/// <summary>
	/// The spawner id is sent as the 4 bytes from BitConverter, in the machine's byte order, to the
	/// server only, with reliably set to false.
	/// </summary>
	public void  NSspawn(int spawnerId)
	{
		SendMessage(NetworkManager.eNR.eNRspawn, RPCMode.Server , BitConverter.GetBytes(spawnerId), false);
	}


	public static void  NRdieReceive(byte[] data)
	{ 
		PC_Die(data);
	}


	public static void NRgoatCapReq(byte[] data){
		CaptureGoatEvent cge = CaptureGoatEvent.Deserialize(data);
		G.Do(cge);
	}


	public void NRScoreSync(byte[] data)
	{
		bc.SendMessage("NRScoreSyncPC",RPCMode.OthersBuffered,data);
	}


	/// <summary>
	/// Stops on a killer id outside playersList and when the killer's listed team equals the
	/// packet's killerTeamId. The server records the kill and the weapon use in ScoreManager; a
	/// client instead relays the bytes to others as NRKOHPC, buffered.
	/// </summary>
	public static void NRKOH(byte[] data){
		Kill kill = Kill.Deserialize(data);
		Debug.Log(kill.killerId + " kills " + kill.victimId);
		if(kill.killerId < 0 || kill.killerId >= ReceiverObject.playersList.Count)
			return;
		PlayerInfo p = ReceiverObject.playersList[kill.killerId];

		if(p.teamId == kill.killerTeamId)
			return;
		if(Network.isServer)
		{
			Analytics_CS analytics = FindObjectOfType(typeof(Analytics_CS)) as Analytics_CS;
			
			if (analytics == null)
				Debug.LogError("Reference to Analytics_CS not set!");
			string weaponName = analytics.weaponIDToString((weaponType)kill.weaponId);
	
			
			// The kill is recorded with weaponType.Flagless, while weaponFired on the next line
			// gets the packet's real weaponId and its name.
			ScoreManager.sm.addKill("Flagless","Flagless",kill.killerId, kill.victimId,weaponType.Flagless);
			
			ScoreManager.sm.weaponFired(kill.weaponId,weaponName,kill.killerId);
		}else{
			bc.SendMessage("NRKOHPC",RPCMode.OthersBuffered,data);
		
		}
	}



	/// <summary>
	/// The server builds a new GoatEvent that copies the team, puts currentPlayerId in uniqueId,
	/// adds the current time as text in two fields, and broadcasts it.
	/// </summary>
	public static void NRGoat(byte[] data){
				GoatEvent ge = GoatEvent.Deserialize(data);
				if(Network.isServer)
				{
					GoatEvent ge2 = new GoatEvent();
					ge2.received = DateTime.Now.ToString("h:mm:ssss");
					ge2.serialized = DateTime.Now.ToString("h:mm:ssss");
					ge2.teamId = ge.teamId;
					ge2.uniqueId = ge.currentPlayerId;
					GoatEvent.broadcast(ge2);
				}
				// The server always applies the event; a client applies it only when the event's
				// team differs from its own TheRules.tr.TeamId.
				if(ge.teamId != TheRules.tr.TeamId || Network.isServer)
					G.Do(ge);
				Debug.Log("Goat received: " + ge.currentPlayerId);
	}




	/// <summary>
	/// The loadout is stored under its id after a bounds check. Only the server relays it,
	/// buffered, so clients that join later also receive it.
	/// </summary>
	public static void NRsingleLoadOut(byte[] data){
		LoadOutEvent loe = LoadOutEvent.Deserialize(data);
		if(loe.id < 0 || loe.id >= playersLoadOutArray.Length)
			return;
		playersLoadOutArray[loe.id] = loe.loadout;
		
		if(Network.isServer){
			bc.SendMessage("NRsingleLoadOutPC",RPCMode.OthersBuffered,data);
		}
		Debug.Log("got single loadout packet:" + loe.id);
	}




	[RPC]
	public void NRScoreSyncPC(byte[] data)
	{
			SynchLoadOuts(data);
	}

	[RPC]

	public void NRStringIdsPC(byte[] data)
	{
		NRStringIds(data);

	}

	/// <summary>
	/// Overwrites namesArray from index 0. CopyTo throws if the incoming array has more than 1000
	/// names. The server's relay uses Others, not buffered, so later joiners miss it.
	/// </summary>
	public static void NRStringIds(byte[] data)
	{
		string[] strArray = (string[])BitSerializer.Deserialize(data);
		strArray.CopyTo(namesArray,0);
		
		if(Network.isServer)
		{
			bc.SendMessage("NRStringIdsPC",RPCMode.Others,data);
		}
	}
	

	
	
	
	[RPC]
	public void NRTeamChangeRequestPC(byte[] data){
		NRTeamChangeRequest(data);
	}
	
	/// <summary>
	/// The loadout's team is changed only if that slot already holds a loadout. The server relays
	/// to all, buffered. A client also updates TheRules.tr.TeamId, but only when the request is for
	/// its own gameId.
	/// </summary>
	public static void  NRTeamChangeRequest(byte[] data){
		TeamChangeRequest r = TeamChangeRequest.Deserialize(data);
		if(r.id < 0 || r.id >= playersLoadOutArray.Length)
			return;
		if(playersLoadOutArray[r.id] != null)
			playersLoadOutArray[r.id] .teamId = r.teamId;
		if(Network.isServer){
			bc.SendMessage("NRTeamChangeRequestPC",RPCMode.AllBuffered,data);
		}else{
			if(ReceiverObject.selfInfo.gameId == r.id){
				TheRules.tr.TeamId = r.teamId;
			}
		}
	}




	[RPC]
	public void  NRloadOutReceivePC(byte[] data, NetworkMessageInfo info){
		LoadOutPacket loadOut = LoadOutPacket.Deserialize(data);
	}
	[RPC]
	public void  NRgoatCapReqPC(byte[] data){
		NRgoatCapReq(data);
	}
	
	[RPC]
	public void NRKOHPC(byte[] data){
		NRKOH(data);
	}
	
	[RPC]
	public void  NRGoatPC(byte[] data){
		GoatEvent ge =  GoatEvent.Deserialize(data);
		G.Do(ge);
		Debug.Log("GoatEvent: " + ge.currentPlayer.name);
	}
	[RPC]
	public void  NREndGamePC(byte[] data){
		NREndGame(data);
	}
	
	public static void NREndGame(byte[] data){
		(new EndGameEvent()).Do();
	}
	
	
	[RPC]
	public void  NRsingleLoadOutPC(byte[] data){
		NRsingleLoadOut(data);
	}
	

	
	
	/// <summary>
	/// For each id from 0 to playerCount-1, wraps the stored loadout, which may be null, in a
	/// LoadOutEvent and passes it through NRsingleLoadOut locally. On the server, that relays each
	/// one, buffered, as NRsingleLoadOutPC.
	/// </summary>
	public void SendAllLoadOuts(NetworkPlayer player)
	{
		LoadOutEvent loadOut;
		for (int i = 0; i < playerCount; i++) {
			loadOut = new LoadOutEvent();
			loadOut.id = i;
			loadOut.loadout = playersLoadOutArray[i];
			NRsingleLoadOut(loadOut.Serialize());
		}
	}
	
	/// <summary>
	/// Fills namesArray from index 0 with the deserialized string array, using the whole of the
	/// byte array as input.
	/// </summary>
	private static void SynchLoadOuts(byte[] arr){
		string[] strArray = (string[]) BitSerializer.Deserialize(arr, 0, arr.Length);
		strArray.CopyTo(namesArray,0);
		
	}
	
	





	public static void NRbulletReceive(byte[] data)
	{	
		(new BulletEvent(Bullet.Deserialize(data))).Do();
	}


	/// <summary>
	/// The server applies the grenade; a client only relays the bytes to others, buffered.
	/// </summary>
	public static void NRgrenadeReceive(byte[] data)
	{	
		Grenade r = Grenade.Deserialize(data);
		if(Network.isServer){
			(new GrenadeEvent(r)).Do();
		}else{
			bc.SendMessage("NRgrenadeReceivePC",RPCMode.OthersBuffered,data);
		}
	}


	public static void NRprojectileReceive(byte[] data)
	{
		(new ProjectileEvent(Projectile.Deserialize(data))).Do();
	}



	public static void NRM32Receive(byte[] data){
		(new M32Event(M32Packet.Deserialize(data))).Do();
	}


	public static void  NRdamageReceive(byte[] data){
		(new DamageEvent(Damage.Deserialize(data))).Do();
	}

	/// <summary>
	/// Stamps every one of the 1000 slots with the current time, which restarts every timeout and
	/// clears any 0 markers.
	/// </summary>
	public static void initHeartBeats()
	{
		for(int i=0;i<heartBeats.Length; i++)
		{
			heartBeats[i]=time;
		}

	}



	/// <summary>
	/// On the server, ids start at 1 because slot 0 is the server itself, and client id i is
	/// assumed to be Network.connections[i-1]; for example, id 3 closes connections[2]. A timed-out
	/// slot is zeroed, its loadout and name are cleared, and the name is added to leftList. On a
	/// client, only its own slot is checked, and the client disconnects when that slot is stale.
	/// </summary>
	public void checkHeartBeats()
	{
		if(Network.isServer)
		{
			for(int i=1; i<playerCount; i++)
			{
				if(heartBeats[i]!=0 && timeOutTime*1000 < time - heartBeats[i] )
				{
					heartBeats[i]=0;
					BaseCommunicator.playersLoadOutArray[i]=null;
					leaveGame.leftList.Add(namesArray[i]);
					Network.RemoveRPCs(Network.connections[i-1]);
				    Network.CloseConnection (Network.connections[i-1], true);
					namesArray[i]="";
					Debug.Log("Removing RPCs");

				}
			}
		}
		else
		{
			if(heartBeats[BaseCommunicator.clientId]!=0 && timeOutTime*1000 < time - heartBeats[BaseCommunicator.clientId] )
			{
				heartBeats[BaseCommunicator.clientId]=0;
				Network.Disconnect();
			}
		}


	}

	/// <summary>
	/// The flag is set before BecomeHostEvent runs, so it is already true while that event
	/// executes.
	/// </summary>
	public static void prepareForDisconnect()
	{
		shouldDisconnect = true;
		becomeHostOfLocal();
	}
	
	
	public static void becomeHostOfLocal()
	{
		(new BecomeHostEvent()).Do();
	}


	/// <summary>
	/// The bytes are deserialized twice, once as SetPlayerState and once as a general NetworkEvent
	/// that is applied. The server then passes the same bytes on through NSsetPlayerState.
	/// </summary>
	public static void NRsetPlayerState(byte[] data){
		NetworkPackets.SetPlayerState sps = SetPlayerState.Deserialize(data);
		Debug.Log("set state receive");

		NetworkEvent.Deserialize(data).Do();
		if(Network.isServer)
		{
			bc.NSsetPlayerState(data);
			return;
		}
	}
	
	public static void NRLoadMap(byte[] data)
	{
		Application.LoadLevel(((LoadMap)NetworkEvent.Deserialize(data)).map);
	}
	
	/// <summary>
	/// StartGameEvent is not run here; it is handed to when_net_is_ready, which runs it from its
	/// callback.
	/// </summary>
	public static void NRStartGame(byte[] data){
		when_net_is_ready.do_when_ready(()=> {
			(new StartGameEvent()).Do();
		});
	}

	
	public static void NRgameInfo(byte[] arr){
		GameInfo gi = GameInfo.Deserialize(arr);
	}



	[RPC]
	public void PlayerDisconnect(NetworkPlayer Player)
	{
		LT loadingText = FindObjectOfType(typeof(LT)) as LT;
		if (loadingText == null)
			Debug.LogError("Reference to LT not set!");
		// The NetworkPlayer's string form is converted to an int and used as the index into
		// listOfNames.
		leaveGame.leftList.Add(loadingText.listOfNames[(Player.ToString().ToInt())]);
	}

	/// <summary>
	/// The id must be valid both in playersList and in playersLoadOutArray. Your own loadout goes
	/// through setLoadOut and sets the tutorial flag, while another player's is just stored. The
	/// team change is written back at player.gameId, so a player's position in playersList must
	/// equal its gameId.
	/// </summary>
	public void updateLoadOuts( byte[] data)
	{
		LoadOutInput personalLoadOut  = LoadOutInput.Deserialize(data);
		if(personalLoadOut.id < 0 || personalLoadOut.id >= ReceiverObject.playersList.Count || personalLoadOut.id >= playersLoadOutArray.Length)
			return;
		
		
		
		PlayerInfo self = ReceiverObject.selfInfo;
		PlayerInfo player = ReceiverObject.playersList[personalLoadOut.id];
		if(self.gameId==player.gameId)
		{
			Tutorial.b_loadouts = true;
			setLoadOut(personalLoadOut);
		}
		else
		{
			Debug.Log("personalLoadOut.loadOut.when(dead)ID  playerOut's id" + playersLoadOutArray[self.gameId].when);
			playersLoadOutArray[personalLoadOut.id] = personalLoadOut.loadout;
			
		}
		player.teamId = personalLoadOut.teamId;
		ReceiverObject.playersList[player.gameId] = player;
	}
	
	
	
	
	[RPC]
	private void SynchLoadOutsPC(byte[] arr){
		SynchLoadOuts(arr);
	}


	
	
	[RPC]
	public void  NRLoadMapPC(byte[] data){
		NRLoadMap(data);
	}
	
	[RPC]
	public void  NRStartGamePC(byte[] data){
		NRStartGame(data);
	}
	
	[RPC]
	public void  NRgameInfoPC(byte[] data){
		NRgameInfo(data);
	}
	

	[RPC]
	public void  NRspawnPC(byte[] data){
		NRspawn(data);
	}

	[RPC]
	public void  NRdieReceivePC(byte[] data){
		StartCoroutine(_NRdieReceive(data));
	}

	

	[RPC]
	public void  NRbulletReceivePC(byte[] data){
		NRbulletReceive(data);
	}
	
	[RPC]
	public void  NRgrenadeReceivePC(byte[] data){
		NRgrenadeReceive(data);
	}
	
	[RPC]
	public void  NRprojectileReceivePC(byte[] data){
		NRprojectileReceive(data);
	}
	
	[RPC]
	public void  NRM32ReceivePC(byte[] data){
		NRM32Receive(data);
	}

	[RPC]
	public void  NRdamageReceivePC(byte[] data){
		StartCoroutine(_NRdamageReceive(data));
	}
	
	
	
	[RPC]
	public void  NRsetPlayerStatePC(byte[] data){
		NRsetPlayerState(data);
		
	}


	/// <summary>
	/// Answers only the sender of the request, with an empty payload, unreliably.
	/// </summary>
	[RPC]
	public void NRGetID(NetworkMessageInfo info)
	{
		RequestId("GiveIds",RPCMode.Others,info.sender, new byte[]{}, false);
	}

	[RPC]
	public void UpdateNamesofClientsPC(byte[] data)
	{
		// Assumes this client's loadout slot already holds an object, since only its name is
		// replaced.
		playersLoadOutArray[clientId].name=(string)BitSerializer.Deserialize(data);
		Debug.Log("UpdateNamesofClientsPC "+playersLoadOutArray[clientId].name );
	}


	[RPC]
	public void ReceiveConfigPC(byte[] arr){
		NRgameConfig(arr);
	}

	/// <summary>
	/// The server takes slot 0 with its own configured loadout and character name, then announces
	/// the lobby time.
	/// </summary>
	static void updateServer()
	{
		namesArray[0]=ConfigSaver.playerLoadOut.charName;
		playersLoadOutArray[0]=ConfigSaver.playerLoadOut;
		SendLobbyTime();
	}


	static void SendLobbyTime()
	{
		LobbyTimer timer = new LobbyTimer();

		timer.timer = time;
		timer.Send();
	}

	/// <summary>
	/// The current playerCount becomes the new client's id. PCCommunicator's RequestId sends it to
	/// that player only, whatever mode is passed.
	/// </summary>
	[RPC]
	public void ServerRequest(NetworkPlayer player)
	{
		NetworkPackets.ClientId cId = new ClientId();
		cId.Id=playerCount;
		RequestId("NRGetId_EXT",RPCMode.All,player, cId.Serialize(),false);
	}



}
#endregion
