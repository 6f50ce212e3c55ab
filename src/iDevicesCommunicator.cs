using UnityEngine;
using System.Linq;

//THIS CLASS HANDLES ALL INCOMING AND OUTGOING NETWORK TRAFFIC (MATCHMAKING, AUTHENTICATION...)

public class iDevicesCommunicator : BaseCommunicator {

	/// <summary>
	/// Static handle shared by all callers. It is null until assigned, so check it before use.
	/// </summary>
	public static iDevicesCommunicator iDevComm = null;

	/// <summary>
	/// Inside the SendMessage overload that takes a gameObject parameter, that parameter hides this
	/// constant.
	/// </summary>
	private const string gameObject = "BaseCommunicator";

	//----------------------
	//FLAG IF HE JUST BEFORE ENTERED THE MENU FROM THE INVITE
	public static bool processingInvite=false;

	//ABOUT TO DISCONNECT FROM MP GAME -- DON'T HANDLE PLAYER DISCONNECT CALLS
	private bool quitInProgress = false;

	//------------------------------------------------------
	//MATCHMAKER PLAYER IDS AND LOCAL PLAYER ID
	
	//CURRENT MATCH
	private string[] playerIds; //CURRENT MATCH PLAYER LIST
	/// <summary>
	/// Defaults to 0, which is also the first valid id, so an unassigned value cannot be told apart
	/// from player 0.
	/// </summary>
	private int selfGameId;	//THE PLAYER ID IN THIS CURRENT MATCH (0,1,2,3)

	//MATCH SERVER
	public static PlayerInfo server=null;		//THE PLAYER WHO IS ASSUMING THE ROLE OF THE MATCH SERVER

	//-------------------------------------------------
	//voip state and data
	private float sentTime = 0;

	/// <summary>
	/// Both start null, so voice chat code must handle a missing channel name or button.
	/// </summary>
	public static string voiceChatChannelName = null;
	public static PushToTalk pushToTalkButton = null;
	
	/// <summary>
	/// These statics are shared by every instance and survive scene loads, so their values carry
	/// into the next match unless they are reset.
	/// </summary>
	private static bool chatIsWorkingFlag = false;
	
	//PUSH TO TALK MIC STATE
	private static bool micOn = false;
	private static bool iCanTalk = false;
	
	void Start()
	{
	}
	
	public static void initVoiceChatWithChannelName(float delay = 0.25f)
	{		
	}
	
	public static void setVoiceChat(bool on)
	{		
	}
	
	public static void endVoiceChat()
	{
	}
	
	public static void playerBeganSpeaking(string pID)
	{
	}
	
	public static void playerStoppedSpeaking(string pID)
	{
	}
	
	public static void setSpeaker(string pID, bool on)
	{
	}
	
	public static void setPushToTalkPos(bool inMenu)
	{
	}

	void LateUpdate()
	{
	}
	
	public void friendRequestControllerFinished()
	{
	}
	
	public void matchmakerCancelled()
	{	
	}
	
	public void inviteRequestWasReceived()
	{
	}
	
	//removes a players id from the player list

	public void removeDisconnected(string id)
	{
	}
	
	public static void printPlayerList()
	{
	}
	
	//disconnects a player, all logic only executes if I'm the match server
	//MUST be static so I can call it from Ragdoll
	public static void PlayerDisconnected(string id)
	{
	}
	
	/// <summary>
	/// This is a separate method from the static PlayerDisconnected. C# tells them apart by case,
	/// so check which one a call reaches.
	/// </summary>
	public void playerDisconnected(string id)
	{
	}
	
	public void playerConnectionFailed(string id)
	{
	}
	
	public override void OnFailedToConnectCom(NetworkConnectionError error)
	{		
	}
	
	public override void OnDisconnectedFromServerCom(NetworkDisconnection info)
	{	
	}

	//sends an RPC to the MATCH SERVER -- should not be used for iDevicesMP
	//it does not have an ID and will react differently than RPC(otherplayerid..)
	public override void RequestId(string method, RPCMode mode, NetworkPlayer player, byte[] param, bool reliability = true)
	{
	}
	
	public override void OnLevelWasLoadedCom()
	{	
	}
	
	//RPCS AUTOMATICALLY RECIEVED WHEN A PLAYER DISCONNECTS
	public override void OnPlayerDisconnectedCom(NetworkPlayer player)
	{
	}
	
	public override void OnPlayerConnectedCom(NetworkPlayer p)
	{
	}
	
	private void findMatch()
	{		
	}

	//speaks for you
	public override void SendMessage(string gameObject, string method, UnityEngine.RPCMode mode, byte[] param, bool reliably = true)
	{
	
	}
	
	//sends an RPC
	public override void SendMessage(string method, UnityEngine.RPCMode mode, byte[] param, bool reliably = true)
	{
	}

	//sends an RPC
	public override void SendMessage(NetworkManager.eNR eNR, UnityEngine.RPCMode mode, byte[] param, bool reliably = true)
	{
	}
	
	public override void AuthenticateUser()
	{
	}
	
	//VISUALS ONLY
	public void addPlayersToCurrentMatch(string[] playerIds)
	{
	}
}
