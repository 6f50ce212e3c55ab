public class EffectUI
{
	// while set, the HUD draws nothing
	public static bool suppress;
}
