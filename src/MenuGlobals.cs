/*
 * MGinstance points at whichever MenuGlobals woke last.
 */
using UnityEngine;

public class MenuGlobals : MonoBehaviour
{
	public static MenuGlobals MGinstance;

	void Awake()
	{
		MGinstance = this;
	}
}
