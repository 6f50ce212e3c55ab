/*
 * A base for camera image effects. It requires a Camera and exposes the material that subclasses
 * blit through.
 */
using UnityEngine;

/// Base class for image effects.
[RequireComponent (typeof(Camera))]
[AddComponentMenu ("")]
public class WeltarexImageEffectBase : MonoBehaviour {
	public Material material;
	
	// Use this for initialization
	protected void Start () {
	}
}
