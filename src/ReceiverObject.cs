/*
 * Holds the local player's info and the static playersList shared across scenes. The first Awake
 * creates the list and serializes a Config built from ConfigSaver into a temporary buffer, while
 * any later Awake, when the list already exists, broadcasts selfInfo instead. playerListAddIfNew
 * merges players by Game Center id and keeps BaseCommunicator.bc.playerCount in step, and Demo
 * advances the walkthrough level.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using NetworkPackets;
using System.Xml.Serialization;
using System.IO;


public class ReceiverObject : MonoBehaviour
{

	public static PlayerInfo selfInfo;


	public static List<PlayerInfo> playersList = null;
	private int id;
	private static ReceiverObject _instance;

	private System.IO.MemoryStream inp;



	void Awake(){
		DontDestroyOnLoad(this);
		_instance = this;

		if(playersList == null){
			playersList = new List<PlayerInfo>();
			Config config = new Config();
			
			config.lobbyScene = ConfigSaver.lobbyScene;
			config.loadOutScene = ConfigSaver.loadOutScene;
			
			// In the editor, the display name and character name come from localized strings, with
			// the platform name appended to the display name.
			if(Application.isEditor)
			{
				config.name = SLocalizationManager.GetValue("PlayerNames.Slayer")+" "+Application.platform.ToString();
				config.charName=SLocalizationManager.GetValue("GMPlayer.PlayerName");
			}
			
			// The builder writes into a 4096-byte stream that the using block disposes at its end.
			using (System.IO.MemoryStream mem = new System.IO.MemoryStream(new byte[4096] ,true)){
				new SerializeNetworkClass.ByteHelper.Builder(mem)
					.WriteAssembly(typeof(ConfigTransporter).Assembly)
						.Type(config)
						.ExtractSendFor(1);
				
				
				mem.Seek(0,System.IO.SeekOrigin.Begin);
			}
		}else{
			BroadcastConfig();
		}

		
	}
	
	
	/// <summary>
	/// The server sends the config to all, buffered, and also applies it directly through
	/// NRgameConfig; a client sends it only to the server.
	/// </summary>
	public void BroadcastConfig()
	{
		ConfigTransporter ct = new ConfigTransporter();
		ct.val = selfInfo;
		byte[] data = ct.Serialize();
			
		if(Network.isServer == true)
		{
			
			BaseCommunicator.bc.SendMessage("ReceiveConfigPC",RPCMode.AllBuffered, data, false);
			BaseCommunicator.NRgameConfig(data);
		}else{
			BaseCommunicator.bc.SendMessage("ReceiveConfigPC",RPCMode.Server, data, false);
		}
	}
	
	public void MakeMeserver(){
		BroadcastConfig();
	}

	/// <summary>
	/// Matches players by gameCenterId. A match replaces the stored entry only if that entry's
	/// voteValue is 0, and sets playerCount to the list length. A new player is appended and
	/// playerCount becomes that player's gameId; for example, with two entries, adding gameId 2
	/// gives a list of 3 but a playerCount of 2. Adding the local player also sets receivedResponse
	/// on the Lobby of the "MatchLobby" object.
	/// </summary>
	public static void playerListAddIfNew(PlayerInfo pInfo)
	{
		int l = playersList.Count;
		bool contains = false;
		
		
		for(int i = 0; i < l; i++){
			if(pInfo.gameCenterId == playersList[i].gameCenterId){
				l = i;
				contains = true;
				
				if(playersList[i].voteValue == 0)
					playersList[i] = pInfo;
				
				break;
			}
		}
		
		if(!contains)
		{
			playersList.Add(pInfo);
			BaseCommunicator.bc.playerCount = pInfo.gameId;
			if(selfInfo.gameCenterId == pInfo.gameCenterId){
				(GameObject.Find("MatchLobby").GetComponent(typeof(Lobby)) as Lobby).receivedResponse = true;
			}
		}else{
			BaseCommunicator.bc.playerCount = playersList.Count;
		}
	}



	/// <summary>
	/// Cycles the walkthrough level from level4 to level1, then level2, then level3, then back to
	/// level4, and any other value becomes level4. The press-to-continue prompt is shown only when
	/// entering level1, and only if a WalkthroughUI instance exists.
	/// </summary>
	public static void  Demo(byte[] arr){

		switch(TheRules.eLvl)
		{
			case TheRules.EWalkthrough.level4: TheRules.eLvl = TheRules.EWalkthrough.level1;
				if(WalkthroughUI.instance != null)
				{
					WalkthroughUI.instance.showPressToContinue();
				}
				break;
			case TheRules.EWalkthrough.level1: TheRules.eLvl = TheRules.EWalkthrough.level2;break;
			case TheRules.EWalkthrough.level2: TheRules.eLvl = TheRules.EWalkthrough.level3;break;
			case TheRules.EWalkthrough.level3: TheRules.eLvl = TheRules.EWalkthrough.level4;break;
		default: TheRules.eLvl = TheRules.EWalkthrough.level4; break; 
		
		}
			

		
	}
	
}
