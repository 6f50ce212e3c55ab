// the goat mode's dispatcher
public class G
{
	// the goat goes to the event's player
	public static void Do(GoatEvent ge)
	{
		GameTypeGoat mode = Arena.gameTypeBase as GameTypeGoat;
		if (mode == null || mode.goat == null)
			return;
		mode.goat.owner = ge.currentPlayer;
	}

	// the server grants the capture to the requester
	public static void Do(CaptureGoatEvent cge)
	{
		GoatEvent ge = new GoatEvent();
		ge.currentPlayerId = cge.requesterId;
		GoatEvent.broadcast(ge);
	}
}
