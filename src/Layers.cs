/// <summary>
/// Fixed layer numbers for terrain, closed glass and default scenery.
/// </summary>
public class Layers
{
	public static int terrain = 8;
	public static int glassClosed = 9;
	public static int sceneryDefault = 10;
}
