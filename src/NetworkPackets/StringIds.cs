/*
 * A BinaryFormatter payload pairing the strings name and gcId with arenaId.
 */
using System;
namespace NetworkPackets
{	
	[Serializable]
	public class StringIds
	{             
		public string name;
		// these ids are very useful
		public string gcId;
		public int arenaId;
	}
}
