using System.IO;
using System.Reflection;

namespace SerializeNetworkClass
{
	public class ByteHelper
	{
		// builds the bytes of an object, named with the assembly that reads it back
		public class Builder
		{
			string assembly;
			object obj;

			// the stream is the caller's read-only buffer: nothing is written to it
			public Builder(Stream stream)
			{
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

			// the bytes for the given player: the assembly's name, then the object
			public byte[] ExtractSendFor(int playerId)
			{
				return assembly.ToBytes().Concat(BitSerializer.Serialize(obj));
			}
		}
	}
}
