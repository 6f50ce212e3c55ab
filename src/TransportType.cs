/// <summary>
/// The delivery choice; SendNetworkPacket sends only ReliableAll reliably.
/// </summary>
public enum TransportType
{
	Unreliable,
	ReliableAll
}
