/*
 * Holds Inspector-set arrays of camo patterns, colour masks, colour schemes and gun masks, plus
 * static setMaterial calls that take a Material and indices into those arrays; ptr is a static
 * field of this class's own type.
 */
using UnityEngine;

public class CustomCharacterMaster : MonoBehaviour {

	public CamoPattern[] patterns;
	public CamoMask[] variants;
	public CamoColorScheme[] colorSchemes;
	public CamoColorScheme[] colorSchemesOriginals;
	public CamoMask[] gunVariants;
	public static CustomCharacterMaster ptr;

	// Use this for initialization
	void Awake () 
	{
	}

	/// <summary>
	/// theFaction and theClass default to 0, so callers can omit them.
	/// </summary>
	public static void setMaterial(
			bool isMan, Material mat, int pattern, int variant, int colorScheme, int theFaction=0, int theClass=0
	)
	{
	}

	public static void setMaterialHUD(Material mat, int pattern, int colorScheme)
	{
	}

	public static void setMaterialHUDGun(Material mat, int pattern, int colorScheme, int variant)
	{
	}

	/// <summary>
	/// Marked Serializable so Unity shows and saves these nested entries inside the arrays in the
	/// Inspector.
	/// </summary>
	[System.Serializable]
	public class CamoPattern
	{
		public string name;
		public Texture2D patternMaskHD;
		public Texture2D patternMaskLD;
		public float tileScale;
	}

	[System.Serializable]
	public class CamoMask
	{
		public string name;
		public Texture2D colorMaskHD;
		public Texture2D colorMaskLD;
	}

	[System.Serializable]
	public class CamoColorScheme
	{
		public string name;
	}
}
