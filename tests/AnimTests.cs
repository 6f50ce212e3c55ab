/*
 * Builds a pawn that carries GamePiece and A on a fresh client network. It then drives the pawn's
 * animation calls and checks four results: the movement flags, the play list entries, the logged
 * warnings and the Position packet that reaches the peer. MakePawn gives every test the same id 4,
 * player "Ann" and empty lists, so the expected ids and packet values below rest on those
 * settings.
 */
using System;
using System.Collections.Generic;
using NetworkPackets;
using UnityEngine;
using Xunit;

public class AnimTests
{
	/// <summary>
	/// All fields are assigned while the object is still inactive, and only then is it activated.
	/// </summary>
	static A MakePawn()
	{
		Fresh.Network(false);
		GameObject go = Level.Make("Pawn", new Vector3(1, 0, 2), typeof(GamePiece), typeof(A));
		A a = go.GetComponent<A>();
		a.gp = go.GetComponent<GamePiece>();
		a.gp.id = 4;
		a.gp.player = "Ann";
		a.playList = new List<int>();
		a.playState = new List<int>();
		go.SetActive(true);
		return a;
	}

	[Fact]
	public void ANetworkAnimSetsTheFlagsAndPlaysTheNamedAnimation()
	{
		A a = MakePawn();
		// The mask decides which flags are set: upper sets only shouldUpperMove, lower sets
		// shouldLowerMove, and full sets both. shouldMove stays false throughout. The name is
		// joined to the mask's part, so "rpg_reload" under upper resolves to
		// male_upper_rpg_reload.
		a.playNetAnim(new Anim { bitMask = (int)Anim.RoleMask.upper, name = "rpg_reload", playState = 2 });
		Assert.True(a.gp.shouldUpperMove);
		Assert.False(a.gp.shouldLowerMove);
		Assert.False(a.gp.shouldMove);
		Assert.Equal((int)A.e.male_upper_rpg_reload, Assert.Single(a.playList));
		Assert.Equal(2, Assert.Single(a.playState));
		a.playNetAnim(new Anim { bitMask = (int)Anim.RoleMask.lower, name = "run_back_loop" });
		Assert.True(a.gp.shouldLowerMove);
		Assert.Equal((int)A.e.male_lower_run_back_loop, a.playList[1]);
		a.playNetAnim(new Anim { bitMask = (int)Anim.RoleMask.full, name = "climb_back", playState = 2 });
		Assert.True(a.gp.shouldUpperMove && a.gp.shouldLowerMove);
		Assert.Equal((int)A.e.male_full_climb_back, a.playList[2]);
		// A name with no matching entry throws ArgumentException rather than being skipped.
		Assert.Throws<ArgumentException>(() => a.playNetAnim(new Anim { bitMask = (int)Anim.RoleMask.upper, name = "no_such" }));
	}

	[Fact]
	public void APushRefusesAnAnimationAlreadyPlayingAndAForcedOneSendsThePawnsState()
	{
		A a = MakePawn();
		a.pushPlayList(5, 1);
		// Index 5 is already in the list, so the second push is refused. The refusal logs a
		// warning that gives the index and its name, and nothing is sent.
		a.pushPlayList(5, 0);
		Assert.Single(a.playList);
		Assert.Equal("Warning: can't play: 5  male_full_die_head_N_2", Debug.logs[Debug.logs.Count - 1]);
		Assert.Empty(Fresh.peer.Received);
		// The third argument forces the push: 7 is appended and a Position packet for id 4 goes
		// out. Its place is scaled to integers at 164 per unit, so x 1 becomes 164 and z 2 becomes
		// 328.
		a.pushPlayList(7, 0, true);
		Assert.Equal(new[] { 5, 7 }, a.playList);
		Assert.Equal((byte)PacketType.Position, Assert.Single(Fresh.peer.Received)[0]);
		// An action that sends nothing makes Fresh.Sent hand back the packet the previous call
		// sent.
		Position p = (Position)BitSerializer.Deserialize(Fresh.Sent(nm => { }));
		Assert.Equal(4, p.id);
		Assert.Equal(164, p.place.x);
		Assert.Equal(328, p.place.z);
	}

	[Fact]
	public void TheListIsArchivedAndPrintedByName()
	{
		A a = MakePawn();
		a.pushPlayList(0, 1);
		a.pushPlayList(1, 0);
		// The archive holds the lists as they were at this call; the later push of 2 does not
		// reach playListPrev or playStatePrev.
		a.archivePlayList();
		a.pushPlayList(2, 0);
		Assert.Equal(new[] { 0, 1 }, a.playListPrev);
		Assert.Equal(new[] { 1, 0 }, a.playStatePrev);
		a.printPlayList();
		// Each entry is logged by name after a tab; the last one is index 2.
		Assert.Equal("\tmale_full_climb_left", Debug.logs[Debug.logs.Count - 1]);
		a.printIsPlaying();
		// The first line pairs each name with its state and ends with the player after two tabs; a
		// second line repeats the bare states.
		Assert.Contains("is playing: male_full_climb_back 1,male_full_climb_forward 0,male_full_climb_left 0,\t\tAnn", Debug.logs);
		Assert.Equal("1,0,0,", Debug.logs[Debug.logs.Count - 1]);
	}
}
