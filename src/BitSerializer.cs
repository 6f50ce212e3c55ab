/*
 * Every packet class's Serialize and Deserialize pass through here, so both ends must know the
 * same types.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

// the project's serializer: BinaryFormatter over a MemoryStream
public class BitSerializer
{
	public static byte[] Serialize(object obj)
	{
		using (MemoryStream mem = new MemoryStream())
		{
			new BinaryFormatter().Serialize(mem, obj);
			return mem.ToArray();
		}
	}

	public static object Deserialize(byte[] data)
	{
		return Deserialize(data, 0, data.Length);
	}

	public static object Deserialize(byte[] data, int offset, int count)
	{
		// Reads only count bytes from offset, in a read-only stream; callers cast the result.
		using (MemoryStream mem = new MemoryStream(data, offset, count, false))
		{
			return new BinaryFormatter().Deserialize(mem);
		}
	}
}
