/// <summary>
/// An empty class: it has no members and does nothing.
/// </summary>
public class CurrLoadOut
{
}
