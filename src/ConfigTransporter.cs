/*
 * Wraps a PlayerInfo as bytes; NRgameConfig reads it back into the player list.
 */
using System;

[Serializable]
public class ConfigTransporter
{
	public PlayerInfo val;

	public byte[] Serialize()
	{
		return BitSerializer.Serialize(this);
	}

	public static ConfigTransporter Deserialize(byte[] data)
	{
		return (ConfigTransporter)BitSerializer.Deserialize(data);
	}
}
