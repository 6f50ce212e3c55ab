using UnityEngine;

public partial class HUD_MESH
{
	// the batch of quads, maxVerts long (a literal: the order of static initializers
	// across the files of a partial class is unspecified, so maxVerts may not be set yet)
	static Vector3[] vertices = new Vector3[65535];
	static Color[] colors = new Color[65535];
	static Vector2[] uvs = new Vector2[65535];

	// the frame from the backUV tile: left cap, stretched middle, right cap, each a third of the tile
	static void DrawTextureWithUVsTile3(Rect frame, int backUV, float palletSize, float depthNudge)
	{
		Rect tile = Meshes[backUV].IMGTile;
		float cap = tile.width * palletSize / 3;
		float[] x = { frame.x, frame.x + cap, frame.x + frame.width - cap };
		float[] width = { cap, frame.width - 2 * cap, cap };
		for (int i = 0; i < 3; i++)
		{
			Meshes[backUV].IMGTile = new Rect(tile.x + i * tile.width / 3, tile.y, tile.width / 3, tile.height);
			pushQuad(new Rect(x[i], frame.y, width[i], frame.height), (ImgName)backUV, 10 - 9 * 350 / palletSize - depthNudge);
		}
		Meshes[backUV].IMGTile = tile;
	}
}
