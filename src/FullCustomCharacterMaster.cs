/*
 * Holds Inspector-set arrays of camo patterns, colour masks and colour schemes, each with one
 * texture, plus a static setMaterial taking a Material and an index into each array.
 */
using UnityEngine;

public class FullCustomCharacterMaster : MonoBehaviour {

	public CamoPattern[] patterns;
	public CamoMask[] variants;
	public CamoColorScheme[] colorSchemes;
	public static FullCustomCharacterMaster ptr;

	// Use this for initialization
	void Awake () 
	{
	}

	public static void setMaterial(
			Material mat, int pattern, int variant, int colorScheme
	)
	{		
	}

	/// <summary>
	/// Serializable so Unity can show and save these entries inside the arrays.
	/// </summary>
	[System.Serializable]
	public class CamoPattern
	{
		public string name;
		public Texture2D patternMask;
	}

	[System.Serializable]
	public class CamoMask
	{
		public string name;
		public Texture2D colorMask;
	}

	[System.Serializable]
	public class CamoColorScheme
	{
		public string name;
	}
}
