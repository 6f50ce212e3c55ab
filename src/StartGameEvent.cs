/*
 * When run, marks the game as started if a game type is active.
 */
using System;

[Serializable]
public class StartGameEvent : NetworkEvent
{
	public override void Do()
	{
		if (Arena.gameTypeBase != null)
			Arena.gameTypeBase.gameStarted = true;
	}
}
