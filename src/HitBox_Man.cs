/// <summary>
/// An empty class with no fields, methods or base type.
/// </summary>
public class HitBox_Man
{
}
