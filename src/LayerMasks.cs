public class LayerMasks
{
	// the layers a bullet hits
	public static int Bullet_HitTest = (1 << Layers.terrain) | (1 << Layers.glassClosed) | (1 << Layers.sceneryDefault);
}
