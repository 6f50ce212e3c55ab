/*
 * Two packet structs with sequential layout that share the fields for player, quantized position,
 * state, type and TS; M32Packet also puts projectileId first. NSProjectilePacket and NSM32Packet
 * fill and marshal them, and each Deserialize passes bytes to PacketMarshal.FromBytes. With
 * sequential layout, field order is byte order on the wire, so reordering fields changes the
 * format.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

namespace NetworkPackets
{
    // I am going to pack all of the M32 stuff into it's own packet... which this is.
    // There is M32 ammo "Projectile", being fired and exploding rockets and the "FlightInfo" for
    // the c_flightTubes
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct Projectile
    {
        public byte playerId;
        public Vector3Serializer    projectilePosition;
        public byte state;
        public byte type;
        public float TS;

        public void init()
        {
        }

        public static Projectile Deserialize(byte[] data)
        {
            return PacketMarshal.FromBytes<Projectile>(data);
        }
    }


    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct M32Packet
    {
        public byte projectileId; // Id of the M32Projectile to know if it's a new one or not
        public byte playerId;
        public Vector3Serializer    projectilePosition;
        public byte state;
        public byte type;
        public float TS;

        public void init()
        {
        }

        public static M32Packet Deserialize(byte[] data)
        {
            return PacketMarshal.FromBytes<M32Packet>(data);
        }
    }

}
