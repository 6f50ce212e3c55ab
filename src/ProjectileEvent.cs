/*
 * Takes the shooter id from a projectile packet's playerId.
 */
using System;
using NetworkPackets;

[Serializable]
public class ProjectileEvent : ShotEvent
{
	public ProjectileEvent(Projectile packet)
	{
		shooterId = packet.playerId;
	}
}
