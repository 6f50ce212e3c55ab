using UnityEngine;

public class FullCustomCharacterManager : MonoBehaviour {

	/// <summary>
	/// Indices into FullCustomCharacterMaster's patterns, variants and colorSchemes. Keep each one
	/// below its array's length.
	/// </summary>
	public int pattern;
	public int variant;
	public int colorScheme;
	public Material mat;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Apply()
	{
	}

	public void PatternNext()
	{
	}

	public void PatternPrev()
	{
	}

	public void VariantNext()
	{
	}

	public void VariantPrev()
	{
	}

	public void ColorSchemeNext()
	{
	}

	public void ColorSchemePrev()
	{
	}
}
