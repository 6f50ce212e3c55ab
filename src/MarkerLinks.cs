/*
 * Collects transforms in the order they are added, keeping duplicates.
 */
using UnityEngine;
using System.Collections.Generic;

public class MarkerLinks : MonoBehaviour
{
	public List<Transform> markers = new List<Transform>();

	public void addMarker(Transform marker)
	{
		markers.Add(marker);
	}
}
