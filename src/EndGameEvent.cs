/*
 * When run, shows the scoreboard if a game type is active.
 */
using System;

[Serializable]
public class EndGameEvent : NetworkEvent
{
	public override void Do()
	{
		if (Arena.gameTypeBase != null)
			Arena.gameTypeBase.showScoreBoard = true;
	}
}
