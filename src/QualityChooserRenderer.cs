/*
 * Holds one renderer and three material arrays, one each for low, medium and high quality, with
 * setup in Awake.
 */
using UnityEngine;

public class QualityChooserRenderer : MonoBehaviour {

	public Renderer theRenderer;
	public Material[] LowQualityMaterials;
	public Material[] MediumQualityMaterials;
	public Material[] HighQualityMaterials;
	
	void Awake () {

	}
}
