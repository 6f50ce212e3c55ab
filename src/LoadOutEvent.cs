/*
 * Pairs a player id with a loadout and converts the pair to and from bytes.
 */
using System;
using NetworkPackets;

[Serializable]
public class LoadOutEvent
{
	public int id;
	public LoadOutPacket loadout;

	public byte[] Serialize()
	{
		return BitSerializer.Serialize(this);
	}

	public static LoadOutEvent Deserialize(byte[] data)
	{
		return (LoadOutEvent)BitSerializer.Deserialize(data);
	}
}
