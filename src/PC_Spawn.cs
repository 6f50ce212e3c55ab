/*
 * applyScale multiplies the stored position by the shared worldScale; InverseapplyScale divides
 * any vector by it.
 */
using System;
using UnityEngine;

// a request to spawn at a place, sent unscaled
[Serializable]
public class PC_Spawn
{
	public static float worldScale = 1f;

	public Vector3 position;
	public int playerId;

	public Vector3 InverseapplyScale(Vector3 v)
	{
		// With worldScale 2, (4,0,0) becomes (2,0,0); a scale of zero gives infinities.
		return v * (1f / worldScale);
	}

	public Vector3 applyScale()
	{
		return position * worldScale;
	}

	public byte[] Serialize()
	{
		return BitSerializer.Serialize(this);
	}

	public static PC_Spawn Deserialize(byte[] data)
	{
		return (PC_Spawn)BitSerializer.Deserialize(data);
	}
}
