/*
 * A player's id, team and loadout as bytes; setLoadOut stores the loadout at that id.
 */
using System;
using NetworkPackets;

[Serializable]
public class LoadOutInput
{
	public int id;
	public int teamId;
	public LoadOutPacket loadout;

	public byte[] Serialize()
	{
		return BitSerializer.Serialize(this);
	}

	public static LoadOutInput Deserialize(byte[] data)
	{
		return (LoadOutInput)BitSerializer.Deserialize(data);
	}
}
