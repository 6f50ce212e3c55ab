/*
 * A goat packet struct with no padding (Pack=1), plus GoatCaptureReq, a class that NSGoatCapReq
 * serializes with the BinaryFormatter. lookAngle holds whole degrees of yaw.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

namespace NetworkPackets
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct Goat
    {
		public sbyte ownerID;
		public  Vector3Serializer    gPosition;
		public  byte	animId;
		public float	TS;
        public short lookAngle;
        public void init()
        {
			lookAngle = 0;
        }

    }
	
	// Request was added to allow server to possibly decline request
	[Serializable]
	public class GoatCaptureReq
	{
		public byte RequesterId;
	}
}
