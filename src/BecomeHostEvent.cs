/*
 * When run, makes this device the match's server.
 */
using System;

[Serializable]
public class BecomeHostEvent : NetworkEvent
{
	public override void Do()
	{
		NetworkManager.isServer = true;
	}
}
