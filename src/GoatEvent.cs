/*
 * Carries who holds the goat and on which team, and sends itself as bytes to the other peers.
 */
using System;
using UnityEngine;

[Serializable]
public class GoatEvent
{
	public string received;
	public string serialized;
	public int teamId;
	// the player who has the goat
	public int uniqueId;

	/// <summary>
	/// Another name for uniqueId: both read and write the same field.
	/// </summary>
	public int currentPlayerId
	{
		get { return uniqueId; }
		set { uniqueId = value; }
	}

	public GamePiece currentPlayer
	{
		// An id outside pawns throws.
		get { return Arena.arena.pawns[uniqueId]; }
	}

	public byte[] Serialize()
	{
		return BitSerializer.Serialize(this);
	}

	public static GoatEvent Deserialize(byte[] data)
	{
		return (GoatEvent)BitSerializer.Deserialize(data);
	}

	public static void broadcast(GoatEvent ge)
	{
		BaseCommunicator.bc.SendMessage("NRGoatPC", RPCMode.Others, ge.Serialize());
	}
}
