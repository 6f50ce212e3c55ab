/*
 * A grenade packet struct with sequential layout: thrower and grenade ids, quantized position and
 * rotation, a ProjectileInfo byte and TS. Deserialize passes bytes to PacketMarshal.FromBytes.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

namespace NetworkPackets
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct Grenade
    {
        public byte playerId;
        public sbyte grenadeId;
        public  Vector3Serializer    grenadePosition;
        public  Vector3Serializer    grenadeRotation;
        public byte gInfo;
        public float TS;

        public void init()
        {
        }

        public static Grenade Deserialize(byte[] data)
        {
            return PacketMarshal.FromBytes<Grenade>(data);
        }
    }
}
