using UnityEngine;

//TDM with a goat
public class GameTypeGoat : GameTypeTDM {

	public GoatPiece goat; //position and such is handled solely by network data
	public Transform goatT; //actually takes a GamePiece, but otherwise just a Transform
	private bool[] pawnOnGoat;
	private float[] toGoatDistSQR;
	
	/// <summary>
	/// Private, and separate from GameTypeKOH's public victoryTime, since both modes derive from
	/// TDM independently.
	/// </summary>
	private float victoryTime =  1.25f;
	/// <summary>
	/// Compared against squared distance to avoid a square root: 144 means 12 units.
	/// </summary>
	private float BOT_CHASE_DIST_SQR = 144f;
	
	public override void initGame()
	{	
	}
	
	public override void startGame ()
	{
	}
	
	public override void initScoreBoard()
	{
	}
	
	public override void doObjective(AIController aic)
	{
	}
	
	public override void logKill(int killerID, int victimID)
	{
	}
	
	public override void updateInternal()
	{
	}
	
	public override void renderToHUD()
	{
	}
	
	protected override void NetworkGameEvent(byte[] data)
	{
	}
	
	/// <summary>
	/// Runs on the physics step, 0.02 s or 50 times a second by default, not once per rendered
	/// frame.
	/// </summary>
	private void FixedUpdate()
	{
	}
}
