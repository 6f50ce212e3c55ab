/*
 * Quantizes a Vector3 into three shorts. Fill scales by 164, so 1.5 becomes 246 and only about
 * ±199.8 fits. FillAngle scales by 10000, which fits about ±3.27.
 */
using System;
using UnityEngine;

namespace NetworkPackets
{
	[Serializable]
	public struct Vector3Serializer
	{
        public short x;
        public short y;
        public short z;

        public void Fill(Vector3 v3)
        {
            x = (short)(v3.x * 164.0f);
            y = (short)(v3.y * 164.0f);
            z = (short)(v3.z * 164.0f);
        }

        public void FillAngle(Vector3 v3)
        {
            x = (short)(v3.x * 10000.0f);
            y = (short)(v3.y * 10000.0f);
            z = (short)(v3.z * 10000.0f);
        }
    }
}
