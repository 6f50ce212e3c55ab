using UnityEngine;

// what a spawn request makes in the arena
public class ArenaObject : Arena
{
	public int playerId;

	// a spawned object is not the level's arena: it hides Arena's Start, which registers the arena
	void Start ()
	{
	}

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
