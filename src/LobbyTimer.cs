using UnityEngine;

// the time of the lobby, as the server has it
public class LobbyTimer
{
	public float timer;

	public void Send()
	{
		Debug.Log("lobby time " + timer);
	}
}
