/// <summary>
/// Keeps one shared id, starting at 0, read and set through two accessors.
/// </summary>
public class GM_Spawner_CS
{
	static int crrID = 0;

	public static int getCrrID()
	{
		return crrID;
	}

	public static void setCrrID(int id)
	{
		crrID = id;
	}
}
