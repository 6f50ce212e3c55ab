/*
 * MonoBehaviour with a radius and OnDrawGizmos, which Unity calls when drawing Scene-view gizmos.
 */
using UnityEngine;

public class LE_GizmoBall : MonoBehaviour {
	public float radius;

	private void OnDrawGizmos() 
	{
	}
}
