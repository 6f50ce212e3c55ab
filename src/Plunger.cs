/// <summary>
/// Empty virtual tap and draw hooks for subclasses to override.
/// </summary>
public class Plunger
{
	public virtual void onTap()
	{
	}

	public virtual void drawSelf()
	{
	}
}
