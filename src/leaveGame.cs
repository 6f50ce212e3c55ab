using System.Collections.Generic;

public class leaveGame
{
	// names of the players who left the match
	public static List<string> leftList = new List<string>();
}
