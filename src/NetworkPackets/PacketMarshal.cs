using System.Runtime.InteropServices;

namespace NetworkPackets
{
	// reads back a packet struct that NetworkManager marshalled to bytes
	public static class PacketMarshal
	{
		public static T FromBytes<T>(byte[] data) where T : struct
		{
			GCHandle handle = GCHandle.Alloc(data, GCHandleType.Pinned);
			try
			{
				return Marshal.PtrToStructure<T>(handle.AddrOfPinnedObject());
			}
			finally
			{
				handle.Free();
			}
		}
	}
}
