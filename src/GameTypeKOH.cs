/*
 * King-of-the-hill rules over GameTypeTDM's team play: it keeps the hill's state and next state,
 * its marker image and the previous one, tuning times, float scores and capture timers for teams 0
 * and 1, and the owning team, with hill choice split into virtual methods subclasses can replace.
 */
using UnityEngine;

public class GameTypeKOH : GameTypeTDM {
	
	/// <summary>
	/// Int-backed with count as the last member, so (int)HillState.count is 12, the number of real
	/// states.
	/// </summary>
	public enum HillState:int
	{
		sn=0,
		s0,
		s1,
		snn,
		sn0,
		sn1,
		s01,
		s0n,
		s01n,
		s10,
		s1n,
		s10n,
		count
	};
	
	//team stuff changed to floats for incremental scoring
	//hill
	HillState state = HillState.sn, stateNext = HillState.sn;
	HUD_MESH.ImgName hillColor=HUD_MESH.ImgName.hillMarkerNeutral, hillColorPrev=HUD_MESH.ImgName.Img_Count;
	public float hillRadius;
	public float hillRadiusSqr;
	public float victoryTime;
	public float capTime;
	public float bustTime;
	public float moveHillTime;
	
	public float scoreTeam0 = 0;
	public float scoreTeam1 = 0;
	public float capTimer0 = 0;
	public float capTimer1 = 0;

	public int hillOwner = 0;
	public int lastBestHill = -1;
	
	private float localIsInZoneTimer = 0;
	private bool localIsIn = false;

	public bool flashHill=false;
	public bool flashHillPrev = false;
	public bool notifyTicker = false;
	public float flashPrevWhenGreaterThan = 0;
	
	protected SpawnPoint[] hillSpawns;
	
	public override void initGame()
	{
	}

	public override void startGame ()
	{
	}
	
	#region hill logic
	//sets first hill to big hill
	public virtual void setFirstHill()
	{
	}
	
	public virtual void setNewHill(int toHill=-1)
	{
	}
	
	public virtual void setNewHillRandom() 
	{
	}

	public virtual void _setNewHillBest()
	{
	}
	#endregion

	public override void initScoreBoard()
	{
	}
	
	public override void doObjective(AIController aic)
	{
	}
	
	public override void updateInternal()
	{		
	}

	public override void logKill(int killerID, int victimID)
	{
	}
	
	public override void renderToHUD()
	{
	}
	
	public override void renderScoreBoard()
	{
	}
	
	void OnDrawGizmos() 
	{
	}
	
	/// <summary>
	/// Takes two fills per bar, so it overloads rather than overrides GameTypeBase's five-argument
	/// version; which one runs depends on the argument list of the call.
	/// </summary>
	public virtual void _internalRenderToHUD(
			bool topIsGreen, float topFill1, float topFill2, 
			float botFill1, float botFill2, int topImg, int botImg
	)
	{
	}
	
	protected override void NetworkGameEvent(byte[] data)
	{
	}

	//progress bar can heartbeat when someone is in zone
	void FixedUpdate()
	{
	}
}
