/// <summary>
/// Empty virtual draw and swipe hooks for subclasses to override.
/// </summary>
public class TouchPad
{
	public virtual void drawSelf()
	{
	}

	public virtual void onSwipeLeft()
	{
	}

	public virtual void onSwipeRight()
	{
	}
}
