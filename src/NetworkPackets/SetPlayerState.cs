/*
 * Deserialize hides the base version with new, so callers get this type directly.
 */
using System;
using UnityEngine;

namespace NetworkPackets
{
	// moves a player's pawn
	[Serializable]
	public class SetPlayerState : NetworkEvent
	{
		public int id;
		public float x, y, z;

		public static new SetPlayerState Deserialize(byte[] data)
		{
			return (SetPlayerState)BitSerializer.Deserialize(data);
		}

		public override void Do()
		{
			// With no arena, or an id outside pawns, nothing happens; for example id 5 with 4
			// pawns.
			if (Arena.arena == null || id < 0 || id >= Arena.arena.pawns.Length)
				return;
			Arena.arena.pawns[id].transform.position = new Vector3(x, y, z);
		}
	}
}
