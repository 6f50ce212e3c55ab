/*
 * A match lobby component. Outside the editor, Start immediately loads the configured lobby scene.
 * PlayerAuthenticated subscribes FriendsLoaded to IOSLobby.idDelegate and asks Game Center for
 * friends, and FriendsLoaded stores their player ids. Once the local player is authenticated,
 * Update invokes the delegate with an empty list, either every frame in test mode or once when
 * respStatus reaches 1, guarded by receivedResponse, which ReceiverObject can also set.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class Lobby : MonoBehaviour{
	
	
	
	
	
	
	
	
	
	// MATCH LOBBY CALLBACKS
	
	
	List<string> friendsIds;
	List<string> f;
	
	public bool test = false;
	void Start(){
		if(Application.isEditor) return;
		Debug.Log("changing to loadOutServer");
		Application.LoadLevel(ConfigSaver.lobbyScene);
	}
	
	
	public void findMatchFinished(int info)
	{
		Application.LoadLevel(ConfigSaver.lobbyScene);
		Debug.Log("find match finished");
		
	}
	public void FindmatchFailed(string info)
	{
		//matchmake ended wihtout finding a match
		
		Debug.LogError(SLocalizationManager.GetValue("C.ManualMatchError"));
	}
	
	public void playerConnected(string playerId)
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
	}
	
	void handleFailedMatchmaker(string matchmakerFailedEvent)
	{
		
		
	}
	
	public void PlayerAuthenticated()
	{
		Debug.LogError("Hello!");
		
		// Adds a subscription on every call, so calling this twice makes FriendsLoaded run twice
		// each time the delegate fires.
		IOSLobby.idDelegate += FriendsLoaded;
					
		int friends = GKLocalPlayer.localPlayer.retrieveFriends();
		Debug.LogError("friends " + friends);
		
	}
	
	public bool receivedResponse;
	

	 public void FriendsLoaded(List<GameCenterPlayer> list)
	{
		Debug.LogError("retrieveFriends did finish " + list.Count);

		f = new List<string>();

		foreach(GameCenterPlayer gcp in list)
		{
			f.Add(gcp.playerId);
		}
		
		friendsIds = f;
	}
	void Update(){
		if(!GKLocalPlayer.isAuthenticated)
			return;

		// In test mode there is no receivedResponse guard, so the delegate fires on every frame.
		if(test) {
			// Invoking a delegate with no subscribers throws NullReferenceException, so
			// PlayerAuthenticated must have subscribed first.
			IOSLobby.idDelegate(new List<GameCenterPlayer>());
			return;
		}
		int respStatus = GKLocalPlayer.localPlayer.respStatus;
		if(respStatus == 1 && !receivedResponse){
			IOSLobby.idDelegate(new List<GameCenterPlayer>());
			receivedResponse = true;
		}
	}

	int frndSize;

	void OnGUI()
	{
	}
}
