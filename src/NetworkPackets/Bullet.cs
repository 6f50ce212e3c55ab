/*
 * A bullet packet struct with sequential layout: a byte shooter id and two quantized end points.
 * NSbulletPacket marshals it to bytes, and Deserialize passes bytes to PacketMarshal.FromBytes.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

namespace NetworkPackets
{
    [Serializable]
    //DO NOT COMPLETELY UNDERSTAND WHY  -- 1 gives me a crash WHEN deserializing from a void PTR... 
    [StructLayout(LayoutKind.Sequential)]
    public struct Bullet
    {
        public byte id;
        public Vector3Serializer bulletFrom;
        public Vector3Serializer bulletTo;

        public void init()
        {
        }

        public static Bullet Deserialize(byte[] data)
        {
            return PacketMarshal.FromBytes<Bullet>(data);
        }
    }
}
