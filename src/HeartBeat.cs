using NetworkPackets;

public class HeartBeat
{
	public int clientId;

	// reads what NetworkManager.NSHeartBeat sends: a Position with the client's id
	public static HeartBeat Deserialize(byte[] data)
	{
		HeartBeat h = new HeartBeat();
		h.clientId = ((Position)BitSerializer.Deserialize(data)).id;
		return h;
	}
}
