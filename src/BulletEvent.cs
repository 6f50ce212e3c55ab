/*
 * Takes the shooter id from a bullet packet's id field.
 */
using System;
using NetworkPackets;

[Serializable]
public class BulletEvent : ShotEvent
{
	public BulletEvent(Bullet packet)
	{
		shooterId = packet.id;
	}
}
