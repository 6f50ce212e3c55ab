using UnityEngine;

// what a spawn request makes in the arena
public class ArenaObject : Arena
{
	public int playerId;

	public static ArenaObject Deserialize(byte[] data)
	{
		PC_Spawn spawn = PC_Spawn.Deserialize(data);
		GameObject go = new GameObject("ArenaObject " + spawn.playerId);
		go.transform.position = spawn.applyScale();
		ArenaObject ao = go.AddComponent<ArenaObject>();
		ao.playerId = spawn.playerId;
		return ao;
	}
}
