/*
 * A plain class, not a MonoBehaviour, so it can't be attached to GameObjects.
 */
using UnityEngine;

public class ArenaSpawnPoints {

}
