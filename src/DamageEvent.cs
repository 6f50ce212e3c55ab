using System;
using NetworkPackets;

// shows the hit marker when the local player dealt the damage
[Serializable]
public class DamageEvent : NetworkEvent
{
	public Damage packet;

	public DamageEvent(Damage packet)
	{
		this.packet = packet;
	}

	public override void Do()
	{
		if (HUD.hud != null && packet.fromID == Arena.localPlayerId)
			HUD.hud.showHitMarker = true;
	}
}
