using UnityEngine;

public class HUD : MonoBehaviour {
	
	//RADAR
	private const float radarRange = 50f; //tuned at 99.0f
	public float radarRadius;
	/// <summary>
	/// Static handle. It is null until set, and Unity's == reports it as null once this HUD is
	/// destroyed.
	/// </summary>
	public static HUD hud;
	public GamePiece myGuy;
	private Transform T;
	
	//ENEMY BLIPS
	private float enemyRange=0f; //locked to radarsize
	public float blipWidth;
	
	//socket for hud - BLAH
	private float sizer=77.0f; 	//1 pixel == 1mm for iPad device
								//67.0 for iPhone4/4S min
								//85.0 for iPhone5	- max

	//SOUND RADAR
	private const float sensorFadeTime=1f; //weird algorithm - its not SOLELY the fadetime...
	public float[] shotTimers;
	/// <summary>
	/// Set to radarRange, so sound sensing and radar reach the same distance.
	/// </summary>
	private const float sensorRange=radarRange;
	
	//for hit marker
	public bool showHitMarker =false;
	public bool[] justHitPlayer;
	
	// Use this for initialization
	void Start () 
	{
		hud = this;
	}

	//called by Arena.cs (GridPawn[] aGP will have the source of the data)
	public void init()
	{
	}
	
	//whatever flush() is called in the code, that triggers the render queue
	public static void Flush()
	{
	}

	// 20 radar zaps // 20 textures to use to draw effect of 
	private void UpdateSoundSensor()
	{
	}
	
	//i is the pid
	public void drawSoundBlipsFor(int i)
	{
	}

	//"sexy rectLabel"
	#region central indicators
	//ID is the pid - the center of the screen
	
	public class pointIndicator
	{
		public int slot; //this mainly needed for a hack with raycasting the minim
		public float life;
	}
	#endregion
	//i is the pid
	public void drawTeamIndicatorFor(int i)
	{
	}
	
	/// <summary>
	/// Vector3 is a struct, so objPos is a copy and changes made inside do not reach the caller.
	/// </summary>
	public void drawObjectiveIndicator(Vector3 objPos)
	{
	}

	#region inWorldIndicator funcs
	public void drawInWorldIndicators()
	{
	}
	#endregion

	#region triggers - from GamePiece and Hud
	//inits the sensor to self
	public void pushSensorFor(int playerSlot)
	{
	}
	#endregion
}
