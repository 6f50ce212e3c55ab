using UnityEngine;

/// <summary>
/// Base of all modes. FFA and TDM derive from it, Survival and Blitz derive from FFA, and Goat and
/// KOH derive from TDM. Modes change behaviour by overriding the virtual hooks below.
/// </summary>
public class GameTypeBase : MonoBehaviour {

	//positions offsets for headers 0/2 and header 1
	//numbers of scores is equal to numPlayers/2
	
	//bottom numbers have numPlayers/2 columns for the players on team 0 ant numPlayers/2 colums for the player on team 1
	
	// HEADER 0 | HEADER 1 | HEADER 2
	//          |          |
	//----------|----------|-----------
	//----------|----------|-----------
	//...				        ...
	
	//fields
	public int[] kills; //replaces team
	public int[] deaths; //replaces playerScore
	public int winner;
	public bool showScoreBoard;
	
	public int showWinLoss;
	
	public const float ENDGAMETIME = 6.0f;
	public const float COUNTDOWNSTART = 3.0f;
	public float timer; //original timer - timer = apparentTime
	public bool gameStarted;
	float countDown;
	public bool startCountDown = false;
	int timerInt;
	
	/// <summary>
	/// Static, so it is shared by every mode and keeps its value across scene loads until
	/// reassigned.
	/// </summary>
	public static bool freezeControls = false;

	public ClassToggle[] toggleClass;
	
	public float objScaler = 1f;
	/// <summary>
	/// Stored as bytes, so each seed is limited to 0 to 255.
	/// </summary>
	public byte[] initialSpawnSeeds;

	public bool isReferee = false;

	void Awake()
	{
		Arena.gameTypeBase = this;
	}

	//client calls this to show scoreboards
	public virtual void showScoreboard()
	{
	}
	
	public virtual void updateInternal()
	{	
	}
	
	/// <summary>
	/// Non-virtual, unlike updateInternal, so subclasses cannot replace it. FFA, TDM, Goat and KOH
	/// override updateInternal instead.
	/// </summary>
	public void updateInternalBase()
	{
	}

	// Update is called once per frame
	public void Update ()	
	{
	}
	
	//Base GameType objectives should call this (should be overridden by the child)
	protected virtual void NetworkGameEvent(byte[] data) 
	{												
	}
	
	/// <summary>
	/// Public entry point. Per-mode handling comes from overriding the protected NetworkGameEvent,
	/// which outside code cannot call directly.
	/// </summary>
	public void getNetworkGameEvent(byte[] data)
	{
	}
	
	protected virtual void NetworkScoreUpdate(byte[] data) 
	{												
	}
	
	/// <summary>
	/// Same split as above: outside code calls this, and modes override the protected
	/// NetworkScoreUpdate.
	/// </summary>
	public void getNetworkScoreUpdate(byte[] data)
	{
	}
	
	
	/// <summary>
	/// Modes override this parameterless version. The protected byte[] overload below is
	/// non-virtual and cannot be overridden.
	/// </summary>
	public virtual void sendNetworkScoreUpdate() 
	{												
	}
	
	protected void sendNetworkScoreUpdate(byte[] data)
	{
	}
	
	public virtual void NetworkGameWinner(int winnerIn)
	{
	}
	
	public virtual void showClassButtons()
	{
	}
	
	public virtual void initGame()
	{
	}
	
	public virtual void setInitialSpawns()
	{
	}
	
	//careful not to do too much garbage collection, Very cpu intensive
	public void DEBUG_setSkinsWorstCase()
	{
	}
	
	//if this causes garbage collection, use the other skinmgr to clamp max chars
	public void DEBUG_setSkinsBestCase()
	{
	}
	
	public virtual void startGame()
	{
	}
	
	#region propagate same initial state and positions

	/// <summary>
	/// Overridden by both FFA and TDM, so a change here affects a mode only if its override calls
	/// the base.
	/// </summary>
	public virtual void initGP(int i)
	{
	}

	public void setSkin2LODFor(GamePiece gp)
	{
	}
	
	void _internalSetSkinTeam(GamePiece gp)
	{
	}
	
	void _internalSetSkinFree(GamePiece gp)
	{
	}
	#endregion
	#region ^
	public virtual void StartGameAfterCountdown()
	{
	}
	
	public virtual void initScoreBoard()
	{
	}

	public void Flush()
	{
	}
	
	public virtual void renderToHUD() 
	{
	}
	
	public virtual void _internalRenderToHUD(bool topIsGreen, float topFill, float botFill, int topImg, int botImg) 
	{
	}
	
	/// <summary>
	/// Takes the same parameters as _internalRenderToHUD. The two differ only by name, so each call
	/// picks one by name.
	/// </summary>
	public virtual void 
	_internalRenderToHUDWithNumbers(
			bool topIsGreen, float topFill, float botFill, int topImg, int botImg) 
	{
	}
	
	
	public virtual void renderScoreBoard()
	{
	}

	public virtual void logKill(int killerID, int victimID)
	{
	}
	
	public virtual void doObjective(AIController aic)
	{
	}
	
	public virtual void sendObjectiveEvent()
	{
	}
	
	#endregion
	
	/// <summary>
	/// Non-virtual wrapper. Per-mode scoreboard changes belong in
	/// _internalAddNewPlayerToScoreboard, which FFA and TDM override.
	/// </summary>
	public void addNewNetPlayerToScoreboard(int ID)
	{
	}
	
	protected virtual void _internalAddNewPlayerToScoreboard(int ID)
	{
	}
}
