/*
 * Holds a quaternion's four components as full floats, which Fill copies in.
 */
using System;
using UnityEngine;

namespace NetworkPackets
{
	[Serializable]
	public struct QuaternionSerializer
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public void Fill(Quaternion q)
		{
			x = q.x;
			y = q.y;
			z = q.z;
            w = q.w;
		}
    }
}
