public class TheRules
{
	public enum EWalkthrough
	{
		level1,
		level2,
		level3,
		level4
	}

	public static TheRules tr = new TheRules();
	public static EWalkthrough eLvl;

	// the team of this player
	public int TeamId;
}
