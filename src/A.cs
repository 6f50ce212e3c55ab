/*
 * Keeps, for one character, a list of animation clips to play, each with a play mode, and fills it
 * from network packets, from script requests and from the piece's glide and crouch flags. playList
 * and playState are parallel lists: every add, remove or clear touches both at the same index, so
 * playState[i] always describes playList[i]. Each entry is the ordinal of a member of enum e,
 * which also indexes animNames and is expected to index animStates. cleanPlayList removes finished
 * entries that do not loop, doStateInit clears and rebuilds both lists, and archivePlayList copies
 * them aside.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public class A : MonoBehaviour
{

	public Animation anim;
	/// <summary>
	/// Indexed by the same enum e ordinals that playList stores; cleanPlayList reads each clip's
	/// length and current time from here.
	/// </summary>
	public AnimationState[] animStates;
	
	public Transform j_root;
	public Transform j_centerSpine;
	public Transform j_hips;
	public Transform j_rightShoulder;
	
	public Transform j_leftShoulder;
	public Transform j_upperSpine;
	
	static int maxPlaying = 0;


	/// <summary>
	/// Holds enum e ordinals, with the mode for each at the same index in playState; an entry whose
	/// mode is 1 is never removed by cleanPlayList.
	/// </summary>
	public List<int> playList;
	public List<int> playState;
	
	/// <summary>
	/// Filled only by archivePlayList, as new lists, so later changes to playList and playState do
	/// not show up in these snapshots.
	/// </summary>
	public List<int> playListPrev;
	public List<int> playStatePrev;
	
	public GamePiece gp;

	/// <summary>
	/// Enum.GetNames orders names by value, and e's members take the implicit values 0, 1, 2 and
	/// on, so animNames[i] is the name of ordinal i; the last entry is "COUNT".
	/// </summary>
	public static string[] animNames = Enum.GetNames(typeof(e));

	
	void Start(){
		
	}
	
	public void init(){
	}
	
	/// <summary>
	/// The three gp flags are set from the packet's bitMask before the enum lookup, so they change
	/// even if Enum.Parse then throws. Unlike pushPlayList, this method does not check for
	/// duplicates, so the same clip can be added twice.
	/// </summary>
	public void playNetAnim(NetworkPackets.Anim anim){ // plays networked anims or anims with infectious behavior
		
		
		//push a nu array element
		
		// turn relevant flags
		gp.shouldUpperMove = ((NetworkPackets.Anim.RoleMask)anim.bitMask & NetworkPackets.Anim.RoleMask.upper) != 0;
		gp.shouldLowerMove = ((NetworkPackets.Anim.RoleMask)anim.bitMask & NetworkPackets.Anim.RoleMask.lower) != 0;
		gp.shouldMove = ((NetworkPackets.Anim.RoleMask)anim.bitMask & NetworkPackets.Anim.RoleMask.object_animation) != 0;
		
		// The enum name is built as "male_" + the RoleMask name + "_" + anim.name; for example, a
		// mask whose name is "upper" with anim.name "pistol_reload" gives
		// male_upper_pistol_reload. Enum.Parse throws ArgumentException if no member of e has that
		// name.
		playList.Add( (int)Enum.Parse(typeof(A.e),"male_" + ((NetworkPackets.Anim.RoleMask)anim.bitMask).ToString() + "_" + anim.name) );
		//play state
		// 0 : once
		// 1 : always
		// 2 : clamp
		playState.Add( anim.playState );
	}
	
	/// <summary>
	/// Returns early, after a warning, if aID is already in playList, so neither gp.s() nor the
	/// append runs for a duplicate. Otherwise it calls gp.s() first when force is set, then appends
	/// aID and playstate together to keep the two lists aligned.
	/// </summary>
	public void pushPlayList(int aID, int playstate,  bool force = false){
		
		// don't add duplicates!
		for(int i = 0; i < playList.Count; i++){
			if(aID == playList[i]){
				Debug.LogWarning("can't play: " + aID + "  " + animNames[aID]);
				return;
			}
				
				
		}
		
		if(force)
			gp.s();
		
		playList.Add(aID);
		playState.Add(playstate);
	}
	
	/// <summary>
	/// Walks from the end so that RemoveAt does not shift entries not yet visited. An entry goes
	/// when its clip will reach its length within this frame; for example, length 1.0, time 0.98
	/// and deltaTime 0.03 give 1.0 &lt;= 1.01, so it is removed. Entries with mode 1 stay whatever
	/// their time.
	/// </summary>
	private void cleanPlayList(){ // removes "script influenced played animations from the play list.
		for(int i = playList.Count - 1; i >= 0; i--){
			if(animStates[playList[i]].length <= animStates[playList[i]].time + Time.deltaTime&& playState[i] != 1){
				playList.RemoveAt(i);
				playState.RemoveAt(i);

			}
		}
	}
	
	public void archivePlayList(){
		playListPrev = new List<int>(playList);
		playStatePrev = new List<int>(playState);
	}
	
	public void printPlayList(){
		Debug.Log("List: ");
		for(int i = 0; i < playList.Count; i++)
			Debug.Log("\t" + A.animNames[playList[i]]);
	}
	
	/// <summary>
	/// Rebuilds both lists from scratch. In glide, the upper shotgun fire loop and exactly one
	/// lower crouch loop are pushed, all with mode 1. Otherwise, only one crouch transition is
	/// pushed, with startCrouch taking priority over endCrouch, and the list stays empty when
	/// neither is set. pushPlayList's duplicate check never fires here, because the lists were just
	/// cleared.
	/// </summary>
	private void doStateInit(){
        // reset script act once animations
		playList.Clear();
		playState.Clear();
				
		if(gp.glideAnim)
		{
			// wall walk here
			pushPlayList((int) Enum.Parse(typeof(A.e), "male_upper_shotgun_fire_stand_loop"),1);
			
			// Vertical input is tested first and in either direction, so any vertical axis beyond
			// the 0.1 dead zone, even a negative one, picks the forward crouch run over a strafe.
			if(Math.Abs(Input.GetAxis("VERTICAL")) > 0.1f)
				pushPlayList((int) Enum.Parse(typeof(A.e), "male_lower_crouch_run_forward_loop"),1);
			else if(Math.Abs( Input.GetAxis("HORIZONTAL")) >0.1f)
			{
				if(Input.GetAxis("HORIZONTAL") > 0)
					pushPlayList((int) Enum.Parse(typeof(A.e), "male_lower_crouch_run_right_loop"),1);
				else
					pushPlayList((int) Enum.Parse(typeof(A.e), "male_lower_crouch_run_left_loop"),1);
			}
			else
				pushPlayList((int) Enum.Parse(typeof(A.e), "male_lower_crouch_stand_loop"),1);
			
		}
		else{
			// A transition uses mode 0, which lets cleanPlayList drop it when it ends, only when
			// gp.shouldMove is set; otherwise it is held with mode 1.
			if(gp.startCrouch)
				pushPlayList( (int) Enum.Parse(typeof(A.e), "male_lower_crouch_down"), gp.shouldMove ? 0 : 1);
			else if(gp.endCrouch)
				pushPlayList( (int) Enum.Parse(typeof(A.e), "male_lower_crouch_up"), gp.shouldMove ? 0 : 1);
		}
	}
	
	/// <summary>
	/// Logs "name state," pairs together with gp.player, then a second line with the states alone,
	/// so the two lists can be checked against each other.
	/// </summary>
	public void printIsPlaying(){
		string n = "";
		for(int i = 0; i < playList.Count; i++)
			n += animNames[playList[i]] + " " + playState[i] +",";
		Debug.Log("is playing: " + n + "\t\t" + gp.player);

		n = "";
		for( int j = 0; j < playState.Count; j++)
			n+= playState[j] + ",";
		Debug.Log(n);
	}
	
	/// <summary>
	/// Member order is the numbering shared by playList, animNames and animStates, so adding,
	/// removing or reordering a member shifts every ordinal after it. Names must match exactly the
	/// strings built for Enum.Parse in playNetAnim and doStateInit, and COUNT, as the last member,
	/// equals the number of clips.
	/// </summary>
	public enum e{

	male_full_climb_back,
	male_full_climb_forward,
	male_full_climb_left,
	male_full_climb_right,
	male_full_die_head_N_1,
	male_full_die_head_N_2,
	male_full_die_head_NE_1,
	male_full_die_head_NW_1,
	male_full_die_head_S_1,
	male_full_die_head_SE_1,
	male_full_die_head_SW_1,
	male_full_die_normal_N_1,
	male_full_die_normal_N_2,
	male_full_die_normal_NE_1,
	male_full_die_normal_NE_2,
	male_full_die_normal_NW_1,
	male_full_die_normal_NW_2,
	male_full_die_normal_S_1,
	male_full_die_normal_S_2,
	male_full_die_normal_SE_1,
	male_full_die_normal_SE_2,
	male_full_die_normal_SW_1,
	male_full_die_normal_SW_2,
	male_full_die_roadkill_E,
	male_full_die_roadkill_N,
	male_full_die_roadkill_S,
	male_full_die_roadkill_W,
	male_full_die_spin_left_facedown_1,
	male_full_die_spin_left_facedown_2,
	male_full_die_spin_left_faceup_1,
	male_full_die_spin_left_faceup_2,
	male_full_die_spin_right_facedown_1,
	male_full_die_spin_right_facedown_2,
	male_full_die_spin_right_faceup_1,
	male_full_die_spin_right_faceup_2,
	male_full_goat_stun_E,
	male_full_goat_stun_N,
	male_full_goat_stun_S,
	male_full_goat_stun_W,
	male_full_menu_idle_870_loop,
	male_full_menu_idle_action_1,
	male_full_menu_idle_action_2,
	male_full_menu_idle_action_2_lmg,
	male_full_menu_idle_action_2_p90,
	male_full_menu_idle_action_2_smg,
	male_full_menu_idle_action_3,
	male_full_menu_idle_lmg_loop,
	male_full_menu_idle_minigun_fun01,
	male_full_menu_idle_minigun_fun02,
	male_full_menu_idle_minigun_fun03,
	male_full_menu_idle_minigun_loop,
	male_full_menu_idle_p90_loop,
	male_full_menu_idle_pistol_fun01,
	male_full_menu_idle_pistol_fun02,
	male_full_menu_idle_pistol_fun03,
	male_full_menu_idle_pistol_heavy_loop,
	male_full_menu_idle_pistol_light_loop,
	male_full_menu_idle_pistol_medium_loop,
	male_full_menu_idle_rifle_heavy_loop,
	male_full_menu_idle_rifle_light_loop,
	male_full_menu_idle_rifle_medium_loop,
	male_full_menu_idle_smg_loop,
	male_full_menu_idle_stand_loop,
	male_full_new_bindpose,
	male_lower_crouch_NE_loop,
	male_lower_crouch_NW_loop,
	male_lower_crouch_run_back_loop,
	male_lower_crouch_run_forward_loop,
	male_lower_crouch_run_left_loop,
	male_lower_crouch_run_right_loop,
	male_lower_crouch_SE_loop,
	male_lower_crouch_stand_loop,
	male_lower_crouch_SW_loop,
	male_lower_minigun_stand_loop,
	male_lower_run_back_loop,
	male_lower_run_forward_loop,
	male_lower_run_left_loop,
	male_lower_run_NE_loop,
	male_lower_run_NW_loop,
	male_lower_run_right_loop,
	male_lower_run_SE_loop,
	male_lower_run_SW_loop,
	male_lower_shuffle_crouch_left_loop,
	male_lower_shuffle_crouch_loop,
	male_lower_shuffle_crouch_right_loop,
	male_lower_shuffle_left_loop,
	male_lower_shuffle_loop,
	male_lower_shuffle_right_loop,
	male_lower_stand_loop,
	male_upper_1014_fire_run_back_loop,
	male_upper_1014_fire_run_forward_loop,
	male_upper_1014_fire_stand_loop,
	male_upper_1014_reload,
	male_upper_870_fire_run_back_loop,
	male_upper_870_fire_run_forward_loop,
	male_upper_870_fire_stand_loop,
	male_upper_870_idle_run_back_loop,
	male_upper_870_idle_run_forward_loop,
	male_upper_870_idle_stand_loop,
	male_upper_870_put_away,
	male_upper_870_take_out,
	male_upper_arms_lmg_rechamber_GPLH,
	male_upper_arms_p90_rechamber_GPLH,
	male_upper_arms_rifle_cycle_bolt_GPLH,
	male_upper_arms_rifle_rechamber_GPLH,
	male_upper_arms_rifle_reload,
	male_upper_goat_drop,
	male_upper_goat_fire_auto_run_back_loop,
	male_upper_goat_fire_auto_run_forward_loop,
	male_upper_goat_fire_auto_stand_loop,
	male_upper_goat_fire_run_back_loop,
	male_upper_goat_fire_run_forward_loop,
	male_upper_goat_fire_stand_loop,
	male_upper_goat_idle_run_back_loop,
	male_upper_goat_idle_run_forward_loop,
	male_upper_goat_idle_run_left_loop,
	male_upper_goat_idle_run_right_loop,
	male_upper_goat_idle_stand_loop,
	male_upper_goat_pickup,
	male_upper_goat_rechamber,
	male_upper_goat_rechamber1,
	male_upper_goat_reload,
	male_upper_grenade_throw_minigun,
	male_upper_grenade_throw_pistol,
	male_upper_grenade_throw_rifle,
	male_upper_hit_front_left,
	male_upper_hit_front_right,
	male_upper_hit_left,
	male_upper_hit_right,
	male_upper_lmg_fire_run_back_loop,
	male_upper_lmg_fire_run_forward_loop,
	male_upper_lmg_fire_stand_loop,
	male_upper_lmg_idle_run_back_loop,
	male_upper_lmg_idle_run_forward_loop,
	male_upper_lmg_idle_stand_loop,
	male_upper_lmg_put_away,
	male_upper_lmg_reload,
	male_upper_lmg_take_out,
	male_upper_m203_fire_run_back_loop,
	male_upper_m203_fire_run_forward_loop,
	male_upper_m203_fire_stand_loop,
	male_upper_m203_idle_run_back_loop,
	male_upper_m203_idle_run_forward_loop,
	male_upper_m203_idle_run_left_loop,
	male_upper_m203_idle_run_right_loop,
	male_upper_m203_idle_stand_loop,
	male_upper_m203_reload,
	male_upper_m32_fire_run_back_loop,
	male_upper_m32_fire_run_forward_loop,
	male_upper_m32_fire_stand_loop,
	male_upper_m32_idle_run_back_loop,
	male_upper_m32_idle_run_forward_loop,
	male_upper_m32_idle_stand_loop,
	male_upper_m32_put_away,
	male_upper_m32_take_out,
	male_upper_melee_minigun,
	male_upper_melee_p90,
	male_upper_melee_pistol_whip,
	male_upper_melee_rifle_butt,
	male_upper_melee_rocket,
	male_upper_minigun_cycle_bolt_GPLH,
	male_upper_minigun_fire_run_back_loop,
	male_upper_minigun_fire_run_forward_loop,
	male_upper_minigun_fire_stand_loop,
	male_upper_minigun_idle_run_back_loop,
	male_upper_minigun_idle_run_forward_loop,
	male_upper_minigun_idle_stand_loop,
	male_upper_minigun_put_away,
	male_upper_minigun_reload_GPLH,
	male_upper_minigun_take_out,
	male_upper_p90_fire_run_back_loop,
	male_upper_p90_fire_run_forward_loop,
	male_upper_p90_fire_stand_loop,
	male_upper_p90_idle_run_back_loop,
	male_upper_p90_idle_run_forward_loop,
	male_upper_p90_idle_stand_loop,
	male_upper_p90_put_away,
	male_upper_p90_reload,
	male_upper_p90_take_out,
	male_upper_pistol_fire_auto_run_back_loop,
	male_upper_pistol_fire_auto_run_forward_loop,
	male_upper_pistol_fire_auto_stand_loop,
	male_upper_pistol_fire_run_back_loop,
	male_upper_pistol_fire_run_forward_loop,
	male_upper_pistol_fire_stand_loop,
	male_upper_pistol_idle_run_back_loop,
	male_upper_pistol_idle_run_forward_loop,
	male_upper_pistol_idle_stand_loop,
	male_upper_pistol_put_away,
	male_upper_pistol_rechamber,
	male_upper_pistol_reload,
	male_upper_pistol_take_out,
	male_upper_python_reload,
	male_upper_rifle_203_put_away,
	male_upper_rifle_203_take_out,
	male_upper_rifle_fire_run_back_loop,
	male_upper_rifle_fire_run_forward_loop,
	male_upper_rifle_fire_stand_loop,
	male_upper_rifle_idle_run_back_loop,
	male_upper_rifle_idle_run_forward_loop,
	male_upper_rifle_idle_stand_loop,
	male_upper_rifle_put_away,
	male_upper_rifle_take_out,
	male_upper_rpg_fire_run_back_loop,
	male_upper_rpg_fire_run_forward_loop,
	male_upper_rpg_fire_stand_loop,
	male_upper_rpg_idle_run_back_loop,
	male_upper_rpg_idle_run_forward_loop,
	male_upper_rpg_idle_stand_loop,
	male_upper_rpg_put_away,
	male_upper_rpg_reload,
	male_upper_rpg_take_out,
	male_upper_shotgun_fire_run_back_loop,
	male_upper_shotgun_fire_run_forward_loop,
	male_upper_shotgun_fire_stand_loop,
	male_upper_shotgun_pump_1,
	male_upper_shotgun_pump_1_run_back,
	male_upper_shotgun_pump_1_run_forward,
	male_upper_shotgun_pump_2,
	male_upper_shotgun_pump_2_run_back_GPLH,
	male_upper_shotgun_pump_2_run_forward_GPLH,
	male_upper_shotgun_reload_clip,
	male_upper_smg_fire_run_back_loop,
	male_upper_smg_fire_run_forward_loop,
	male_upper_smg_fire_stand_loop,
	male_upper_smg_idle_run_back_loop,
	male_upper_smg_idle_run_forward_loop,
	male_upper_smg_idle_stand_loop,
	male_upper_smg_put_away,
	male_upper_smg_rechamber_GPLH,
	male_upper_smg_reload,
	male_upper_smg_take_out,
	male_upper_swap_left_back_to_right_back,
	male_upper_swap_left_back_to_right_leg,
	male_upper_swap_right_back_to_left_back,
	male_upper_swap_right_back_to_right_leg,
	male_upper_swap_right_leg_to_left_back,
	male_upper_swap_right_leg_to_right_back,
	male_upper_uzi_take_out,

		COUNT
		}
}
