/*
 * Counts kills per killer id and shots per weapon name; sm is the instance that woke last.
 */
using UnityEngine;
using System.Collections.Generic;

public class ScoreManager : MonoBehaviour
{
	public static ScoreManager sm;

	public Dictionary<int, int> kills = new Dictionary<int, int>();
	public Dictionary<string, int> shots = new Dictionary<string, int>();

	void Awake()
	{
		sm = this;
	}

	public void addKill(string killerName, string victimName, int killerId, int victimId, weaponType weapon)
	{
		int n;
		// TryGetValue gives 0 for a new key, so a first kill stores 1.
		kills.TryGetValue(killerId, out n);
		kills[killerId] = n + 1;
	}

	public void weaponFired(int weaponId, string weaponName, int killerId)
	{
		int n;
		shots.TryGetValue(weaponName, out n);
		shots[weaponName] = n + 1;
	}
}
