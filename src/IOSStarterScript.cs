/*
 * PlayerInfo is the serializable record for each player that ReceiverObject keeps: alias, team,
 * game id, vote value, device generation and Game Center id. IOSStarterScript survives scene
 * loads, shows the host lobby when it starts, logs matchmaker callbacks, adds each connected
 * player to BaseCommunicator.bc.playerCount, and runs a latency round trip through the
 * communicator.
 */
using UnityEngine;
using System;
using System.Text;
using NetworkPackets;
using System.Xml.Serialization;


[Serializable]
public class PlayerInfo{
	public int  voteValue;
	public string alias;
	public int teamId;
	public int gameId;
	public iPhoneGeneration generation;
	
	private string _gameCenterId;
	public string gameCenterId{
		get{ return _gameCenterId; }
		set{ _gameCenterId = value; }
	}
}

public class IOSStarterScript : MonoBehaviour {

	public string sceneName;

	private ReceiverObject _testGameObject = null;

	private bool showUI = false;

	public static string selfGameCenterId;
	
	public static int selfGameId;
	public static PlayerInfo server;
	// Use this for initialization
	void Start () {
		IOSLobby.showController("HostLobby");
	}
	
	void Awake () {
		DontDestroyOnLoad(this);
	}


	//MULTIPLAYER CALLBACKS
	
	public void init(){
	}
	
	void findMatchFinished(int info){
		//matchmaker found match
		Debug.Log("find match finished");
	}
	void FindmatchFailed(string info){
		//matchmake ended wihtout finding a match
		
		Debug.Log("find match error: " + info);
	}
	
	/// <summary>
	/// Raises the shared count once per callback; BaseCommunicator.init must already have set bc.
	/// </summary>
	void playerConnected(string playerId)
	{
		Debug.Log("playerConnected " + playerId);
		
		//increment
		BaseCommunicator.bc.playerCount++;
	}
	
	void playerDisconnected(string playerId)
	{
	}
	void matchMakerFoundMatch(int playerCount)
	{
		Debug.Log(playerCount);
		
	}
	
	void handleFailedMatchmaker(string matchmakerFailedEvent)
	{
		
		 Debug.Log("failed match maker request " + matchmakerFailedEvent);


	}

	/// <summary>
	/// The latency is measured with Time.time, in seconds, from the sentTime stored by
	/// SendLatencyCheckMessageWithGameId, so that call must come first; otherwise sentTime is 0 and
	/// the result is the time since startup. The reply to the server puts this player's Game Center
	/// id bytes in front of the received payload.
	/// </summary>
	public static void CalculateLatency(byte[] data){
		latency = Time.time - sentTime;

		BaseCommunicator.bc.SendMessage(NetworkManager.eNR.latencySendBack, RPCMode.Server, selfGameCenterId.ToBytes().Concat(data),false);
	}
	
	/// <summary>
	/// Puts the game id bytes in front of the payload and sends it to every other peer, unreliably.
	/// </summary>
	public static void  SendBack(byte[] data){
		BaseCommunicator.bc.SendMessage(NetworkManager.eNR.latencyBroadcast, RPCMode.Others, selfGameId.ToBytes().Concat(data),false);
	}

	private static float sentTime;

	/// <summary>
	/// sentTime is recorded just before the send, so the measured time covers only the round trip.
	/// </summary>
	public static void SendLatencyCheckMessageWithGameId(){
		sentTime = Time.time;
		BaseCommunicator.bc.SendMessage(NetworkManager.eNR.latencyCheck, RPCMode.Server, BitConverter.GetBytes(selfGameId),false);
	}

	public static float latency =0;
	private void LoadScene(){
		Debug.Log("sceneName: " + sceneName );
		Application.LoadLevel(sceneName);
	}
	
	
	public static void  ReceiveInverse(byte[] arr){
	}


	public void BroadcastInt()
	{
	}

	void updateServer()
	{
	}

}
