/*
 * Free-for-all rules over GameTypeBase: it overrides game setup, start spawning, per-player init,
 * the per-frame update, kill logging, scoreboard, HUD and network score hooks, and keeps a sorted
 * score array, the last leader, a win score, start spawn points and the next start index.
 */
using UnityEngine;

public class GameTypeFFA : GameTypeBase {

	protected int[] sortedScore;
	protected int lastLeader=0;
	/// <summary>
	/// Protected, so subclasses such as GameTypeSurvival can set their own target.
	/// </summary>
	protected int scoreToWin = 9999;
	protected SpawnPoint[] spawnsStart;
	public override void initGame()
	{
	}
	
	public override void startGame ()
	{
	}
	
	protected int spawnStartIndex = 0;
	
	public override void setInitialSpawns()
	{
	}
	
	//set to 0 to be on the safe side
	public override void initGP(int i)
	{
	}
	
	protected bool shouldEndGame = false;
	public override void updateInternal()
	{
	}
	
	public override void initScoreBoard()
	{
	}
	
	protected override void _internalAddNewPlayerToScoreboard(int ID)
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
	
	protected override void NetworkGameEvent(byte[] data)
	{
	}
	
	public override void sendNetworkScoreUpdate()
	{
	}
	
	protected override void NetworkScoreUpdate(byte[] data)
	{
	}
}
