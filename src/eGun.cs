/// <summary>
/// An enum with no members; only its zero value exists.
/// </summary>
public enum eGun
{
}
