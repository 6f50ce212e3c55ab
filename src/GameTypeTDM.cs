/*
 * Two-team deathmatch over GameTypeBase: it keeps float scores per team, a sorted score array, the
 * last leader, a win score and a start spawn array and index per team, and overrides setup,
 * spawning, kill logging, scoreboard, HUD and network score hooks.
 */
using UnityEngine;

public class GameTypeTDM : GameTypeBase {

	protected float[] teamScore;
	protected int[] sortedScore;
	protected int lastLeader=0;
	protected float scoreToWin = 9999;
	protected SpawnPoint[] spawnsStart0;
	protected SpawnPoint[] spawnsStart1;
	
	/// <summary>
	/// Team numbers and icons default to 0 with blue and 1 with red; being protected, subclasses
	/// such as GameTypeKOH and GameTypeGoat can swap them.
	/// </summary>
	protected int friendlyTeam = 0;
	protected int enemyTeam = 1;
	protected HUD_MESH.ImgName friendlyTeamIcon = HUD_MESH.ImgName.bt_team_blue;
	protected HUD_MESH.ImgName enemyTeamIcon = HUD_MESH.ImgName.bt_team_red;

	public override void initGame()
	{
	}
	
	public override void startGame ()
	{
	}

	protected int spawnStartIndex0 = 0;
	protected int spawnStartIndex1 = 0;
	public override void setInitialSpawns()
	{
	}
	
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
	
	public override void sendNetworkScoreUpdate()
	{
	}
	
	protected override void NetworkScoreUpdate(byte[] data)
	{
	}
}
