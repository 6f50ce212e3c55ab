/*
 * A camera image effect. For every rendered frame it sets four shader vectors on the base class's
 * material, including fresh random factors, then blits the frame through that material.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("Image Effects/Image Refraction")]
public class ImageRefractionEffect : WeltarexImageEffectBase {
	
	// FUNCTIONS
	
	void OnRenderImage (RenderTexture source, RenderTexture destination)
	{
		material.SetVector("offset",new Vector4(Screen.width*0f,Screen.height*0f,0,0));
		// Each read of insideUnitCircle draws a new point, so the four components come from four
		// different random points.
		material.SetVector("randFactors",new Vector4(Random.insideUnitCircle.x,Random.insideUnitCircle.y,Random.insideUnitCircle.x,Random.insideUnitCircle.y));
		material.SetVector("emptyPower",new Vector4(1f,0f,0f,0f));
		material.SetVector("baseColor",new Vector4(.5f, .5f, .5f, 1));
		Graphics.Blit (source, destination, material);
	}
}
