using System.IO;
using System.Reflection;

namespace SerializeNetworkClass
{
	public class ByteHelper
	{
		// builds the bytes of an object, named with the assembly that reads it back
		public class Builder
		{
			Stream stream;
			string assembly;
			object obj;

			public Builder(Stream stream)
			{
				this.stream = stream;
			}

			public Builder WriteAssembly(Assembly a)
			{
				assembly = a.GetName().Name;
				return this;
			}

			public Builder Type(object o)
			{
				obj = o;
				return this;
			}

			// the bytes for the given player: the assembly's name, then the object, written to the stream
			public byte[] ExtractSendFor(int playerId)
			{
				byte[] bytes = assembly.ToBytes().Concat(BitSerializer.Serialize(obj));
				stream.Write(bytes, 0, bytes.Length);
				return bytes;
			}
		}
	}
}
