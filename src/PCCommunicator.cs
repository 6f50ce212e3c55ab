/*
 * A BaseCommunicator transport built on Unity's networkView RPCs. The string and int sends always
 * target RPCMode.Server, whatever mode is passed, while RequestId targets a single player. Update
 * checks heartbeats every frame, a player leaving or a failed connection restarts all timeouts,
 * and losing the server destroys the communicator's GameObject.
 */
using UnityEngine;

public class PCCommunicator : BaseCommunicator
{

	public override void AuthenticateUser()
	{
		
	}
	public override void SendMessage(string method, RPCMode mode, byte[] param, bool reliably = true)
	{
		networkView.RPC(method,RPCMode.Server,param);
	}
	
	public override void SendMessage(NetworkManager.eNR eNR, RPCMode mode, byte[] param, bool reliably = true)
	{
		// The RPC name is the NetworkManager.sNR entry without its first character, followed by
		// "PC"; for example, an entry "xNRspawn" would become "NRspawnPC", matching the [RPC]
		// handler of that name.
		SendMessage(NetworkManager.sNR[(int)eNR].Substring(1) + "PC", mode, param, reliably);
	}

	void Update()
	{
		checkHeartBeats();
	}


	public override void SendMessage(string method, RPCMode mode, int spawnerId, bool reliably = true)
	{
		networkView.RPC(method,RPCMode.Server,spawnerId);
	}

	public override void OnPlayerConnectedCom(NetworkPlayer player)
	{

	}

	[RPC]
	void GetLoadOut(byte[] data)
	{
		NRloadOutReceivePC(data, new NetworkMessageInfo());
	}
	
	/// <summary>
	/// Sends only to the given player; the mode argument is not used.
	/// </summary>
	public override void RequestId(string method, RPCMode mode, NetworkPlayer player, byte[] param, bool reliability = true)
	{
		networkView.RPC(method,player,param);
	}
	
	public override void OnLevelWasLoadedCom()
	{
	}

	public override void OnPlayerDisconnectedCom(NetworkPlayer player)
	{ 
		initHeartBeats();
	}
	public override void OnDisconnectedFromServerCom(NetworkDisconnection info)
	{
		Destroy(bc.gameObject);
	}

	public override void OnFailedToConnectCom(NetworkConnectionError error)
	{
		initHeartBeats();
	}
}
