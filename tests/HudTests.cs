/*
 * Builds a main camera carrying HUD_MESH and its helper components, then pushes quads through
 * HUD_MESH's static API. Each test checks the single mesh that Flush draws: vertex positions, UVs
 * taken from the atlas tile, colors, triangle count and the material pass. Pushes collect in
 * shared static state until Flush, so MakeCamera flushes and clears Graphics.drawnMeshes before
 * returning.
 */
using UnityEngine;
using Xunit;

public class HudTests
{
	static Camera MakeCamera()
	{
		Fresh.Start();
		// MenuGlobals exists before init, which is why the "MG null" error must not appear.
		Level.Make("MenuGlobals", Vector3.zero, typeof(MenuGlobals)).SetActive(true);
		GameObject go = Level.Make("Main Camera", Vector3.zero, typeof(Camera), typeof(HUD_MESH), typeof(ClutterCamera), typeof(HUDFPS), typeof(OnGUIText));
		Level.Child(go, "PARENT", Vector3.zero);
		Level.Child(go, "ScreenMesh", Vector3.zero);
		go.GetComponent<ClutterCamera>().materials = new Material[] { new Material() };
		go.SetActive(true);
		Camera cam = go.GetComponent<Camera>();
		go.GetComponent<HUD_MESH>().init(cam);
		Assert.DoesNotContain("Error: MG null", Debug.logs);
		HUD_MESH.Flush();
		Graphics.drawnMeshes.Clear();
		return cam;
	}

	static Mesh FlushOne()
	{
		HUD_MESH.Flush();
		return Assert.Single(Graphics.drawnMeshes);
	}

	[Fact]
	public void AQuadIsFourVerticesAndAFlushDrawsTwoTrianglesWithTheCamerasMaterial()
	{
		Camera cam = MakeCamera();
		Rect tile = HUD_MESH.Meshes[(int)HUD_MESH.ImgName.MP5].IMGTile;
		// Tiles are inset by half a texel on a 1024 texture. MP5 starts at 128/1024 + 0.5/1024 and
		// is 127/1024 - 0.5/1024 wide.
		Assert.Equal(128f / 1024 + .5f / 1024, tile.x);
		Assert.Equal(127f / 1024 - .5f / 1024, tile.width);
		HUD_MESH.pushQuad(new Rect(0, 0, 512, 384), HUD_MESH.ImgName.MP5, new Color(1, 0, 0, 1));
		Mesh m = FlushOne();
		// Vertex 0 is (-1,0,0) and vertex 3 is (0,1,0), so this 512 by 384 rect spans -1 to 0 in x
		// and 0 to 1 in y. The index order 0,1,3,3,2,0 forms the two triangles.
		Assert.Equal(new[] { 0, 1, 3, 3, 2, 0 }, m.triangles);
		Assert.Equal(new Vector3(-1, 0, 0), m.vertices[0]);
		Assert.Equal(new Vector3(0, 1, 0), m.vertices[3]);
		Assert.Equal(new Color(1, 0, 0, 1), m.colors[2]);
		Assert.Equal(tile.x + tile.width, m.uv[1].x);
		Assert.Equal(0, cam.GetComponent<ClutterCamera>().materials[0].pass);
		// A Flush with nothing pushed draws no mesh.
		HUD_MESH.Flush();
		Assert.Single(Graphics.drawnMeshes);
	}

	[Fact]
	public void EachPushAddsItsQuads()
	{
		Camera cam = MakeCamera();
		HUD_MESH.pushQuadRelScreen(new Rect(0.1f, 0.1f, 0.2f, 0.2f), HUD_MESH.ImgName.MP5);
		HUD_MESH.pushImage(HUD_MESH.ImgName.MP5, new Vector2(0.5f, 0.5f), 64);
		HUD_MESH.DrawImageOnScreen2DWithScale(HUD_MESH.ImgName.MP5, new Vector2(0.5f, 0.5f));
		HUD_MESH.DrawImageOnScreen2DWithScale(HUD_MESH.ImgName.MP5, new Vector2(1.5f, 0.5f));
		HUD_MESH.DrawImageOnScreenWithScale(HUD_MESH.ImgName.MP5, new Vector3(0, 0, 10), 1, true);
		HUD_MESH.DrawImageOnScreenWithScale(HUD_MESH.ImgName.MP5, new Vector3(0, 0, -10), 1, true);
		HUD_MESH.DrawImageOnScreenWithWorldSizeAndDistScale(HUD_MESH.ImgName.MP5, new Vector3(0, 0, 10), 1);
		HUD_MESH.pushProgressBarRelViewPort(HUD_MESH.ImgName.progressBack, HUD_MESH.ImgName.progressFront, new Vector2(0, 0), new Vector2(0.5f, 0.1f), 0.5f);
		HUD_MESH.pushQuadIPH4Framed(HUD_MESH.ImgName.MP5, 0.5f, 0.5f, 0.1f, 0.1f);
		// The nine draw calls end in 48 indices in one mesh, which is eight quads.
		Assert.Equal(8 * 6, FlushOne().triangles.Length);
	}

	[Fact]
	public void AnImageOnAnotherPageFlushesFirstAndSuppressDropsPushes()
	{
		MakeCamera();
		HUD_MESH.pushQuad(new Rect(0, 0, 10, 10), HUD_MESH.ImgName.MP5);
		// Image 130 is on another page, so pushing it first flushes the pending MP5 quad as its
		// own 6-index mesh.
		HUD_MESH.pushQuad(new Rect(0, 0, 10, 10), (HUD_MESH.ImgName)130);
		Assert.Equal(6, Assert.Single(Graphics.drawnMeshes).triangles.Length);
		HUD_MESH.Flush();
		// With suppress set, both pushes are dropped. The count stays at 2: the MP5 mesh plus the
		// image 130 quad drawn by the earlier Flush.
		EffectUI.suppress = true;
		HUD_MESH.pushQuad(new Rect(0, 0, 10, 10), HUD_MESH.ImgName.MP5);
		HUD_MESH.pushQuadRelScreen(new Rect(0, 0, 10, 10), HUD_MESH.ImgName.MP5);
		HUD_MESH.Flush();
		Assert.Equal(2, Graphics.drawnMeshes.Count);
	}

	[Fact]
	public void AGuiStylesBackIsDrawnInThreeThirdsOfItsTile()
	{
		MakeCamera();
		Rect tile = HUD_MESH.Meshes[(int)HUD_MESH.ImgName.AK47].IMGTile;
		HUD_MESH.pushGUIStyle(new Rect(100, 100, 200, 50), (int)HUD_MESH.ImgName.AK47);
		Mesh m = FlushOne();
		// The style becomes three quads, 18 indices. Its UVs are cut at thirds: tile.x, then
		// tile.x + width/3, then tile.x + width. Vertices 5 and 8 share an x at the seam between
		// the middle and last quads.
		Assert.Equal(18, m.triangles.Length);
		Assert.Equal(tile.x, m.uv[0].x, 5);
		Assert.Equal(tile.x + tile.width / 3, m.uv[1].x, 5);
		Assert.Equal(tile.x + tile.width, m.uv[9].x, 5);
		Assert.Equal(m.vertices[5].x, m.vertices[8].x);
		// The tile itself is left unchanged by the split.
		Assert.Equal(tile, HUD_MESH.Meshes[(int)HUD_MESH.ImgName.AK47].IMGTile);
	}

	[Theory]
	[InlineData("001", "FPS = 60")]
	[InlineData("002", null)]
	public void TheFpsCounterShowsItsAverageWhenTheSettingIsOn(string setting, string shown)
	{
		MakeCamera();
		HUDFPS.showIt = true;
		PlayerPrefs.SetString("HUDWeaponStats", setting);
		// 62 frames at 1/60 s each. The setting "001" shows "FPS = 60", and "002" shows no label
		// at all.
		Frames.Run(62, 1f / 60f);
		Assert.Equal(shown, GUI.labels.Count == 0 ? null : GUI.labels[GUI.labels.Count - 1]);
		// showIt is static, so it is switched back off for the next test.
		HUDFPS.showIt = false;
	}
}
