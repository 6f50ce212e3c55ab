/// <summary>
/// Anchors for on-screen text; NW is the only one declared.
/// </summary>
public enum HUD_ANCHORED
{
	NW
}
