using UnityEngine;

public class TexturePacker : MonoBehaviour {

	/// <summary>
	/// Texture2D fields hold references to assets, so assigning one does not copy any pixel data.
	/// </summary>
	public Texture2D[] textures;
	public Texture2D textureAtlas;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
