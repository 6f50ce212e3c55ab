using System;

namespace NetworkPackets
{
	[Serializable]
	public class LoadOutPacket
	{
		public string name;
		public string charName;
		public int teamId;
		// the id of the player who had it when it was sent
		public int when;

		public byte[] Serialize()
		{
			return BitSerializer.Serialize(this);
		}

		public static LoadOutPacket Deserialize(byte[] data)
		{
			return (LoadOutPacket)BitSerializer.Deserialize(data);
		}
	}
}
