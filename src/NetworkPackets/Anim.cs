using System;

namespace NetworkPackets
{
	[Serializable]
	public class Anim
	{
		// the names are the infixes of A.e: male_<mask>_<name>
		[Flags]
		public enum RoleMask
		{
			upper = 1,
			lower = 2,
			object_animation = 4,
			full = upper | lower
		}

		public int bitMask;
		public string name;
		public int playState;
	}
}
