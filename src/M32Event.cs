/*
 * Takes the shooter id from an M32 packet's playerId.
 */
using System;
using NetworkPackets;

[Serializable]
public class M32Event : ShotEvent
{
	public M32Event(M32Packet packet)
	{
		shooterId = packet.playerId;
	}
}
