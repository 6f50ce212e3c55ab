/*
 * Four floats for two teams' capture and score values, then three ints, laid out in sequence:
 * seven 4-byte fields, 28 bytes in all.
 */
using System;
using System.Runtime.InteropServices;

namespace NetworkPackets
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	public struct KOH
	{
		public float capTeam0;
		public float capTeam1;
		public float score0;
		public float score1;
		public int state;
		public int spawnPoint;
		public int owner;

		public KOH(float capTeam0, float capTeam1, float score0, float score1, int state, int spawnPoint, int owner)
		{
			this.capTeam0 = capTeam0;
			this.capTeam1 = capTeam1;
			this.score0 = score0;
			this.score1 = score1;
			this.state = state;
			this.spawnPoint = spawnPoint;
			this.owner = owner;
		}
	}
}
