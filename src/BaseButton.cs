/// <summary>
/// A button base whose virtual up, down, tap and draw hooks all do nothing.
/// </summary>
public class BaseButton
{
	public virtual void onUp()
	{
	}

	public virtual void onDown()
	{
	}

	public virtual void onTap()
	{
	}

	public virtual void drawSelf()
	{
	}
}
