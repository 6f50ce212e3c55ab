/*
 * Holds match-feedback state. A static instance reference sits beside the static kill streak,
 * previous kill time, XP multiplier and wave count. Private audio sources cover streak, unlock,
 * rank-up and menu sounds, with static play methods for each. Unlock images can queue in
 * UnlockQueue, and unlockShowing and killShowing flag active notifications.
 */
using UnityEngine;
using System.Collections.Generic;


public class StatConfig : MonoBehaviour {
	
	public static StatConfig statConfig;
	
	/// <summary>
	/// These are const, so their values of 2 and 3 are compiled into each use.
	/// </summary>
	const float KILL_LINK_TIME = 2f;
	const float NOTIFICATION_TIME = 3f;
	
	private AudioSource	ac_MainTheme;
	private AudioSource	ac_DoubleKill;
	private AudioSource	ac_TripleKill;
	private AudioSource	ac_MultiKill;
	private AudioSource	ac_Decimator;
    private AudioSource ac_unlockGunItem;
    private AudioSource ac_rankUp;

    private AudioSource ac_menuButton;
    private AudioSource ac_menuSwipe;
    private AudioSource ac_summaryScrollNumbers;
    private AudioSource ac_summaryAddMedal;
    private AudioSource ac_summaryAddUnlock;

	public static float prevKillTime;
	public static int killStreak;
	public static int XPMultiplier;
	public static int waveCount;
	
	
	private bool unlockShowing;
    private List<HUD_MESH.ImgName> UnlockQueue = null;
    public static bool killShowing;
    /// <summary>
    /// Both images default to none, so a new nInfo carries no image until one is set.
    /// </summary>
    public class nInfo {
        public HUD_MESH.ImgName img1 = HUD_MESH.ImgName.none;
        public HUD_MESH.ImgName img2 = HUD_MESH.ImgName.none;
    }
		
	public void Awake () {
        
	}
	
	public static void init () {
	}
	
	public static void AddKill (int gunID) {
	}
    private static void addBonus(int streak) {
	}
	
	private void Update () {
	}

	public static void notifyUnlock (HUD_MESH.ImgName img) {
	}

    public static void playMainTheme()  {
    }
    public static void stopMainTheme() {
    }
    public static void playSoundSwipe() {
    }
    public static void playSoundButton() {
    }
    public static void playSoundScrollNumbers() {
    }
    public static void playSoundAddMedal() {
    }
    public static void playSoundAddUnlock() {
    }


}
