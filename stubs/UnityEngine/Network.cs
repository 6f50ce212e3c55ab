// Stand-in for the Unity 4 legacy networking: the roles and connections are set by the host or a test,
// NetworkView.RPC records each call (name, target, arguments) and calls nothing back.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RPCMode { Server, Others, OthersBuffered, All, AllBuffered }
	public enum NetworkDisconnection { LostConnection, Disconnected }
	public enum NetworkConnectionError { NoError, ConnectionFailed, TooManyConnectedPlayers }

	public struct NetworkPlayer
	{
		int index;
		public NetworkPlayer(int index) { this.index = index; }
		public override string ToString() { return index.ToString(); }
	}

	public struct NetworkMessageInfo
	{
		public NetworkPlayer sender;
	}

	public class RPC : Attribute { }

	public class Network
	{
		public static bool isServer;
		public static NetworkPlayer player;
		public static NetworkPlayer[] connections = new NetworkPlayer[0];
		// what was asked of the network, one line a call
		public static List<string> calls = new List<string>();
		public static void CloseConnection(NetworkPlayer target, bool sendDisconnectionNotification) { calls.Add("CloseConnection " + target); }
		public static void RemoveRPCs(NetworkPlayer playerID) { calls.Add("RemoveRPCs " + playerID); }
		public static void Disconnect() { calls.Add("Disconnect"); }
		internal static void Reset() { isServer = false; player = new NetworkPlayer(); connections = new NetworkPlayer[0]; calls.Clear(); }
	}

	public class NetworkView : Behaviour
	{
		public class Call
		{
			public string name;
			public object target;
			public object[] args;
		}

		public static List<Call> sent = new List<Call>();
		public void RPC(string name, RPCMode mode, params object[] args) { Record(name, mode, args); }
		public void RPC(string name, NetworkPlayer target, params object[] args) { Record(name, target, args); }
		// an RPC that arrived: runs the [RPC] method of that name on this object's components
		public void Deliver(string name, params object[] args)
		{
			foreach (Component c in gameObject.components.ToArray())
			{
				System.Reflection.MethodInfo m = Scene.Find(c.GetType(), name);
				if (m != null && m.IsDefined(typeof(RPC), true)) { Scene.Send(c, name, args); return; }
			}
			Debug.LogError("no receiver for RPC " + name);
		}

		void Record(string name, object target, object[] args)
		{
			sent.Add(new Call { name = name, target = target, args = args });
			Debug.Log("RPC " + name + " to " + target);
		}
	}
}
