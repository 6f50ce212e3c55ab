/// <summary>
/// Holds one shared static flag, false until something sets it.
/// </summary>
public class Tutorial
{
	public static bool b_loadouts;
}
