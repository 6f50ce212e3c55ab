/*
 * A serializable record of a kill: the killer, the victim, the killer's team and the weapon,
 * converted to and from bytes.
 */
using System;

[Serializable]
public class Kill
{
	public int killerId;
	public int victimId;
	public int killerTeamId;
	public int weaponId;

	public byte[] Serialize()
	{
		return BitSerializer.Serialize(this);
	}

	public static Kill Deserialize(byte[] data)
	{
		return (Kill)BitSerializer.Deserialize(data);
	}
}
