using NetworkPackets;

public class GameInfo
{
	public Position info;

	// reads what NetworkManager.NSgameInfo sends: a marshalled Position
	public static GameInfo Deserialize(byte[] data)
	{
		GameInfo gi = new GameInfo();
		gi.info = PacketMarshal.FromBytes<Position>(data);
		return gi;
	}
}
