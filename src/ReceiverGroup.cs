/// <summary>
/// Who gets a packet; SendNetworkPacket turns each value into a list of peers.
/// </summary>
public enum ReceiverGroup
{
	All,
	Others,
	Server,
	AllAfterServer
}
