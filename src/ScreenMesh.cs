using UnityEngine;

public class ScreenMesh
{
	// the image's place on its texture page, in UV
	public Rect IMGTile;
}
