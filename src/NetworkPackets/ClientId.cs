/*
 * Wraps a client id; NRGetId_EXT reads it into clientId.
 */
using System;

namespace NetworkPackets
{
	[Serializable]
	public class ClientId
	{
		public int Id;

		public byte[] Serialize()
		{
			return BitSerializer.Serialize(this);
		}

		public static ClientId Deserialize(byte[] data)
		{
			return (ClientId)BitSerializer.Deserialize(data);
		}
	}
}
