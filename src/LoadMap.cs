/*
 * A network event carrying only a map number; it overrides nothing.
 */
using System;

[Serializable]
public class LoadMap : NetworkEvent
{
	public int map;
}
