/// <summary>
/// Declares an empty class; it has no members or behaviour.
/// </summary>
public class SPlayerConfig
{
}
