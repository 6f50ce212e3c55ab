/// <summary>
/// Weapon kinds; Flagless is the only member declared.
/// </summary>
public enum weaponType
{
	Flagless
}
