/*
 * Takes the shooter id from a grenade packet's playerId.
 */
using System;
using NetworkPackets;

[Serializable]
public class GrenadeEvent : ShotEvent
{
	public GrenadeEvent(Grenade packet)
	{
		shooterId = packet.playerId;
	}
}
