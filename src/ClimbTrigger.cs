/// <summary>
/// An empty class; it has no fields, methods or base type.
/// </summary>
public class ClimbTrigger
{
}
