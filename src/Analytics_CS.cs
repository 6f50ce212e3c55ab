/*
 * Returns the name of a weapon enum member as text, for example "Flagless".
 */
using UnityEngine;

public class Analytics_CS : MonoBehaviour
{
	public string weaponIDToString(weaponType weapon)
	{
		return weapon.ToString();
	}
}
