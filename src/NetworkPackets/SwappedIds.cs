/*
 * An empty packet class in the packets namespace, marked serializable, with no fields.
 */
using System;

namespace NetworkPackets
{
	[Serializable]
	public class SwappedIds
	{
	}
}
