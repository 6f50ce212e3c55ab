/*
 * Holds a Vector2's x and y as private floats, set only through Fill.
 */
using System;
using UnityEngine;

namespace NetworkPackets
{
	[Serializable]
	public struct Vector2Serializer
	{
		private float X;
		private float Y;

		public void Fill(Vector2 V2)
		{
			X = V2.x;
			Y = V2.y;
		}
	}
}
