// Stand-in for Apple's MultipeerConnectivity session: peers are connected by the host or a test, and sending
// delivers the bytes to each named peer's list of what arrived.
using System.Collections.Generic;

public enum MCSessionSendDataMode { Reliable, Unreliable }

public class MCPeerID
{
	public string displayName;
	public MCSession session;
}

public class MCSession
{
	public MCPeerID MyPeerID;
	List<MCPeerID> connected = new List<MCPeerID>();
	public List<byte[]> Received = new List<byte[]>();

	public MCSession(string displayName)
	{
		MyPeerID = new MCPeerID { displayName = displayName, session = this };
	}

	public MCPeerID[] ConnectedPeers { get { return connected.ToArray(); } }

	public void Connect(MCSession other)
	{
		connected.Add(other.MyPeerID);
		other.connected.Add(MyPeerID);
	}

	public bool SendData(byte[] data, MCPeerID[] peerIDs, MCSessionSendDataMode mode)
	{
		foreach (MCPeerID peer in peerIDs)
			if (peer != MyPeerID && !connected.Contains(peer)) return false;
		foreach (MCPeerID peer in peerIDs)
			peer.session.Received.Add((byte[])data.Clone());
		return true;
	}
}
