/*
 * A death packet of four one-byte fields, which sequential layout keeps in this order; the ids fit
 * -128 to 127.
 */
using System;
using System.Runtime.InteropServices;

namespace NetworkPackets
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	public struct Die
	{
		public sbyte deadId;
		public sbyte killerId;
		public sbyte gunId;
		public byte deathAnim;

		public Die(sbyte deadId, sbyte killerId, sbyte gunId, byte deathAnim)
		{
			this.deadId = deadId;
			this.killerId = killerId;
			this.gunId = gunId;
			this.deathAnim = deathAnim;
		}

		public static Die Deserialize(byte[] data)
		{
			// PC_Die reads incoming deaths through this.
			return PacketMarshal.FromBytes<Die>(data);
		}
	}
}
