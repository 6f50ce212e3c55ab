using UnityEngine;
using System.Collections.Generic;

public class LeadershipBoards : MonoBehaviour
{
	// 0 - team 
	// 1 - Player 
	// 2 - Team 
	// 3 - Player 
	// 4 - Team 
	// 5 - Player 
	// 6 - Friends

    private string[] friendsIds = new string[0];
	/// <summary>
	/// Starts false, and friendsIds starts as an empty array rather than null, so early reads see no
	/// friends.
	/// </summary>
	private bool friendsScore = false;

    void Start()
    {        
    }

    void Update()
    {
    }

	private void scoresForPlayerIdLoaded(List<GameCenterScore> list)
	{
	}

    private void FetchSelfScore(string playerId, string leaderBoardId)
    {
    }

    // Player Stuff //
    private void playerDataLoaded(List<GameCenterPlayer> friends)
    {
    }

    #region gameCenter Scores and events
    public void scoresLoaded(List<GameCenterScore> list)
    {
    }

    public void reportScoreFailed(string s)
    {
    }

    public void reportScoreFinished(string s)
    {
    }
    #endregion

	/// <summary>
	/// Unity can call OnGUI several times per frame, once per GUI event, so any work done here
	/// repeats per event.
	/// </summary>
	void OnGUI ()
	{
	}
}
