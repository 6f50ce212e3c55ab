public enum HUG_ANCHORED
{
	NW
}
