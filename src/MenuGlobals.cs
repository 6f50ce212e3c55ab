public class MenuGlobals
{
	public static MenuGlobals MGinstance;
}
