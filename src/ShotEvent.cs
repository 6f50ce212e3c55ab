using System;

// a shot heard: puts the shooter on the sound radar
[Serializable]
public class ShotEvent : NetworkEvent
{
	public int shooterId;

	public override void Do()
	{
		if (HUD.hud != null)
			HUD.hud.pushSensorFor(shooterId);
	}
}
