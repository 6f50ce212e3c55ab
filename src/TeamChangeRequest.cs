public class TeamChangeRequest
{
	public int id;
	public int teamId;

	// reads what NetworkManager.NSRequestTeamChange sends: slot and team, as bytes
	public static TeamChangeRequest Deserialize(byte[] data)
	{
		TeamChangeRequest r = new TeamChangeRequest();
		r.id = data[0];
		r.teamId = data[1];
		return r;
	}
}
