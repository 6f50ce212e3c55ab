/*
 * A test MonoBehaviour with GameCenterCross matchmaking and player callbacks for a found match,
 * failure, connect, loaded player data and disconnect. A static DataReceived takes raw bytes, and
 * a static show flag and PlayerInfo fields hold its state.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GameCenterCross;

public class TestSerial : MonoBehaviour {
    private static bool show=false;
	private PlayerInfo s;
	private static PlayerInfo p;
	void Start () {
	}
	void Update () {

	}
	void matchmakerFoundMatch(int count) {
	}

    void matchmakerFailedEvent(String info) {
	}

    void playerConnected(String id) {
	}
    void playerDataLoaded(List<GameCenterPlayer> playersData) {
	}
    void playerDisconnected(String id) {
	}

    public static void DataReceived(byte[] data) {
    }
	void OnGUI() {
                
	}
}
