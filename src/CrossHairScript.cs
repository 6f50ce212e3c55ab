using UnityEngine;


public class CrossHairScript : MonoBehaviour {
	private Transform T;
	/// <summary>
	/// At 60 frames per second, 2 frames keep the hit look for about 33 ms.
	/// </summary>
	private const int stayOnForFrames=2;
	public GameObject normal;
	public GameObject hitEnemy;
	private int frameCounter=0;
	
	public GamePiece gp; //HUD CROSSHAIR ONLY
	
	// Use this for initialization
	void Start () 
	{
	}

	//called by HUD or by GamePiece
	public void setNormal()
	{
	}
	
	//called by HUD or by GamePiece
	public void setHitEnemy()
	{
	}
	
	void LateUpdate ()
	{
	}
}
