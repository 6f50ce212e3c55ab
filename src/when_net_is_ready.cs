using System;
using System.Collections.Generic;

// holds what must wait for the network until the communicator is up
public class when_net_is_ready
{
	static List<Action> waiting = new List<Action>();

	public static void do_when_ready(Action action)
	{
		if (BaseCommunicator.bc != null)
			action();
		else
			waiting.Add(action);
	}

	public static void net_is_ready()
	{
		List<Action> now = waiting;
		waiting = new List<Action>();
		foreach (Action action in now)
			action();
	}
}
