/// <summary>
/// Declares an enum with no members, so only zero exists.
/// </summary>
public enum ePerk
{
}
