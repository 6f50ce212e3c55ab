/*
 * A damage packet struct with sequential layout: a quantized impact point and angle, a byte damage
 * amount, signed target and source ids, and a damage type.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

namespace NetworkPackets
{			
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	public struct Damage
	{
		public Vector3Serializer    impact;
		public Vector3Serializer    bulletAngle;
		public byte	    damageValue;
		public sbyte	id;
        public sbyte	fromID;
        public byte	    damageType;

        public void init()
        {
        }

        public static Damage Deserialize(byte[] data)
        {
            return PacketMarshal.FromBytes<Damage>(data);
        }
	}
}
