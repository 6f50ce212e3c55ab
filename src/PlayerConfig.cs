/*
 * Keeps the player's profile as static state. This covers lifetime counters such as kills, deaths
 * and match results, experience values, loadouts, unlock tables, achievement progress, appearance
 * and tutorial flags. Every field is static, so the values are shared program-wide and the pc
 * field holds an instance reference. The u arrays and their matching NEWu flag arrays are sized
 * three entries per row, and the primary arrays are three by four. Methods taking GameCenterCross
 * types receive score and achievement lists.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using GameCenterCross;
using UnityEngine;

public class PlayerConfig : MonoBehaviour {
    #region Debug
    public static bool DEBUG_doNetworkDebug = false;
    /// <summary>
    /// Declared without allocation, so both counters stay null until assigned.
    /// </summary>
    public static uint[] DEBUG_diePacketCount;
    public static uint[] DEBUG_posPacketCount;
    #endregion
    #region initialPreferances
    public static string profileName = null;
    public static bool isGCAccount = false;
    /// <summary>
    /// Lifetime counters are unsigned, so they cannot go negative. In C#'s default unchecked
    /// arithmetic, a uint past 4294967295 wraps to 0.
    /// </summary>
    static uint playTime;
    static uint kills;
    static uint deaths;
    static uint matchesPlayed;
    static uint matchesWon;
    static uint hillsCaptured;
    static uint goatTime;

    static uint doubleKills;
    static uint tripleKills;
    static uint multiKills;
    static uint meleeKills;
    static uint pistolKills;
    static uint longestKillStreak;
    static uint decimator;
    static uint bestRound;

    public static int rank;
    public static SMenuConfig menuConfig;

    public static int CurrClass = 0;
    /// <summary>
    /// Both arrays hold three entries, so valid indexes are 0 to 2; CurrClass starts at 0, the
    /// first of them.
    /// </summary>
    public static CurrLoadOut[] currLO = new CurrLoadOut[3];
    public static CurrLoadOut[] currMENULO = new CurrLoadOut[3];
    /// <summary>
    /// Declared without allocation, unlike GlobalXP, which is a single value.
    /// </summary>
    static uint[] classXP;
    static uint GlobalXP;
    public static string path;
    public static uint currentKillStreak;
    public static float achEliteRifleman = 0.0f;
    public static float achEliteGunner = 0.0f;
    public static float achEliteScout = 0.0f;
    public static float achExpansionPack1 = 0.0f;
    /// <summary>
    /// These are bytes rather than bools, so each popup status can hold more than two states.
    /// </summary>
    public static byte POPUP_rateItStatus = 0;
    public static byte POPUP_emailListStatus = 0;
    public static bool needAddFacebookOrTwitterPost = false;
    #endregion initialPreferances

    public static PlayerConfig pc;
    public static eGun[,] Primary;
    public static eGun[] Secondary;
    public static ePerk[] Perk1;
    public static ePerk[] Perk2;

    /// <summary>
    /// uPrimary is 3 by 4, while uSecondary, uPerk1 and uPerk2 each have three entries. Indexing
    /// past those bounds throws IndexOutOfRangeException.
    /// </summary>
    public static uint[,] uPrimary = new uint[3, 4];
    public static uint[] uSecondary = new uint[3];
    public static uint[] uPerk1 = new uint[3];
    public static uint[] uPerk2 = new uint[3];

    /// <summary>
    /// The NEWu arrays mirror the u arrays' shapes exactly: 3 by 4 for primary and 3 for the rest.
    /// The same indexes therefore address an item and its new flag.
    /// </summary>
    public static bool NEWuInfo = false;
    public static bool[] NEWuFaction = new bool[3];
    public static bool[] NEWuClass = new bool[3];
    public static bool[,] NEWuPrimary = new bool[3, 4];
    public static bool[] NEWuSecondary = new bool[3];
    public static bool[] NEWuPerk1 = new bool[3];
    public static bool[] NEWuPerk2 = new bool[3];

    public static int globalUnlocks;
    public static int classUnlocks;

    /// <summary>
    /// GlobalUnlocks and ClassUnlocks start null, so indexing either one before it is filled throws
    /// NullReferenceException.
    /// </summary>
    public static UnlockCriteria[] GlobalUnlocks = null;

    public static UnlockCriteria[,] ClassUnlocks = null;
    public static int NextRankXPNeeded;
    public static int NextGlobalUnlock = 0;
    public static int[] NextClassUnlock = null;
    /// <summary>
    /// The ach and U_ach arrays come in matching pairs per statistic, such as kills, hills and goat
    /// time. These are the same pairs that checkAch takes by ref.
    /// </summary>
    public static float[] achComMP;
    public static float[] achWinMP;
    public static float[] achKills;
    public static float[] achKillsPistol;
    public static float[] achKillsMelee;
    public static float[] achGoatTime;
    public static float[] achHills;
    public static float[] achDoubleKills;
    public static float[] achTripleKills;
    public static float[] achDecimators;

    public static float[] U_achComMP;
    public static float[] U_achWinMP;
    public static float[] U_achKills;
    public static float[] U_achKillsPistol;
    public static float[] U_achKillsMelee;
    public static float[] U_achGoatTime;
    public static float[] U_achHills;
    public static float[] U_achDoubleKills;
    public static float[] U_achTripleKills;
    public static float[] U_achDecimators;

    public static int[] AWARD_ach;
    public static bool needUpdateProfile;
    public static bool wasGCAccount;
    public static string lastAccountName;

    #region Tutorial
    public static bool inTutorial;
    public static bool tutGotTouch;
    static TextMesh tm;
    static TextMesh tmBack;
    #endregion

    #region AppearancePreferances
    public static bool isPirate = false;
    public static bool isJailBroken = false;
    public static int CurrAppearKey = 0;
    public static CurrAppearance[] currAppear = null;
    public static CurrAppearance[] currMENUAppear = null;
    public static bool purchasedMaps = false;
    public static bool purchasedCamo = false;
    #endregion AppearancePreferances

    public static string patternLockString;
    public static string[,] GunNamesAndRatings;
    public static string[,] perkDescription;
    public static float ms_xpGlobal;
    public static float ms_xpScout;
    public static float ms_xpRifle;
    public static float ms_xpGunner;
    public static float ms_xpBonus;
    /// <summary>
    /// Both lists start null.
    /// </summary>
    public static List<HUD_MESH.ImgName> ms_Medals;
    public static List<HUD_MESH.ImgName> ms_Unlocks;
    public static bool wonLastMatch;
    /// <summary>
    /// Both dictionaries are keyed by string and start null.
    /// </summary>
    static Dictionary<string, int> bt;
    static Dictionary<string, int> bu;

    void Awake() {
    }

    void FixedUpdate() {
    }
    #region GameCenter

    static void GCPlayerAuthenticated() {
    }

    static void GCPlayerFailedToAuthenticate(System.String id) {
    }

    static void GCPlayerLoggedOut() {
    }

    #endregion

    public static void addBlueToothMatchCompleted() {
    }

    public static void addPlayWithFriendsMatchCompleted() {
    }

    public static void addFacebookOrTwitterPost() {
    }

    /// <summary>
    /// The counter and both arrays are taken by ref, so the method can read and replace the
    /// caller's stored values. uImg names the image passed in alongside them.
    /// </summary>
    static void checkAch(ref uint val, ref float[] achArray, ref float[] u_achArray, HUD_MESH.ImgName uImg) {
    }

    public static void addPlayTime(float dTime) {
    }
    public static void addKill() {
    }
    public static void addDeath() {
    }
    public static void addMatchPlayed() {
    }
    public static void addMatchWon() {
    }
    public static void addHillCapture() {
    }
    /// <summary>
    /// Both float accumulators start at 0. addPlayTime and addGoatTime take float durations, while
    /// playTime and goatTime are stored as uint.
    /// </summary>
    static float playTimeAccumulator = 0.0f;
    static float goatTimeAccumulator = 0.0f;
    public static void addGoatTime(float gTime) {
    }

    public static void addDoubleKill() {
    }
    public static void addTripleKill() {
    }
    public static void addMultiKill() {
    }
    public static void addMeleeKill() {
    }
    public static void addPistolKill() {
    }
    public static void addDecimator() {
    }
    public static void addBestRound(int score) {
    }
    public static void addGlobalXP(int val) {
    }
    public static void addClassXP(int classIndex, int val) {
    }
    public static void resetCurrentKillStreak() {
    }
    static void setLongestKillStreak(uint streak) {
    }

    static void AllAchievementCheck() {
    }

    public static void init() {
    }

    public static void resetNewUnlocks() {
    }

    public static void checkNEWUnlocks() {
    }

    public static void setPlayerLoadToMenuLoad() {
    }
    public static void setMenuLoadToPlayerLoad(bool resetLMM) {
    }

    public static void setUnlocks() {
    }

    public static void UnlockNotify(UnlockCriteria unlockCrit) {
    }

    /// <summary>
    /// This overload takes just an image name, while the one above takes a full UnlockCriteria.
    /// </summary>
    public static void UnlockNotify(HUD_MESH.ImgName unlockImg) {
    }

    public static void logProfile() {
    }

    public static void updateProfile() {
    }
    public static void WritePlayerConfigToFile() {
    }

    public void DEBUG_Directories() {
    }

    public static void initFromSExpansionData1(SExpansionData1 sExp1) {
    }
    public static void initFromSPlayerConfig(SPlayerConfig sConfig) {
    }
    public static void PlayerConfigfromFile(System.String filePath) {
    }
    public static void ExpansionData1FromFile(System.String filePath) {
    }

    public static void SetLastProfile(System.String profilePath, bool isGC) {
    }

    public static void DownloadScoresFromGameCenter() {
    }

    public static void PushScoresToGameCenter() {
    }

    static void pushAchievements() {
    }

    public static void setAchievements() {
    }

    public void GCReportScoreFailed(System.String s) {
    }

    public void GCReportScoreFinished(System.String s) {
    }
    void GCScoresForPlayerIdLoaded(List<GameCenterScore> list) {
    }

    void GCReportAchievementFinished(System.String s) {
    }
    void GCReportAchievementFailed(System.String s) {
    }
    void GCLoadAchievementsFailed(System.String s) {
    }
    void GCAchievementsLoaded(List<GameCenterAchievement> list) {
    }
    #region Oddjob

    public static void mergeCurrentWithPrevious() {
    }
    #endregion Oddjob

    #region MatchStats
    public static void setMatchStart() {
    }
    /// <summary>
    /// bonusXP arrives as a float, while addGlobalXP and addClassXP take ints.
    /// </summary>
    public static void setMatchEnd(float bonusXP, bool won) {
    }

    public static void DEBUG_matchSummary() {
    }

    public static void Debug_printFilePaths() {
    }

    public static void Debug_DeleteFilePaths() {
    }

    public static void Debug_printCurrentConfig() {
    }

    public static void DEBUG_testAddGlobalXP() {
    }

    public static void DEBUG_testAddClassXP() {
    }
    #endregion MatchStats

    /// <summary>
    /// Takes an Action, so any parameterless void method can be passed in.
    /// </summary>
    public static void DEBUG_testCallFunc(Action func) {
    }
    public static void doDebugNetwork() {
    }

    #region Tutorial

    public static void doTutorialEquipment() {
    }

    public static void doTutorial() {
    }

    public static void keepTutCamAligned() {
    }

    public static void keepDEBUGCamAligned() {
    }

    #endregion
    #region TUT_UTIL
    
    private void _pulseButton(BaseButton button) {
    }
    private void _resetButton(BaseButton button) {
    }

    private void _pulsePoint(Vector2 screenPos, float size = 33.0f) {
    }

    private void _swipeAnim(Vector2 screenPosFrom, Vector2 screenPosTo) {
    }

    private void _swipeAnimPingPong(Vector2 screenPosFrom, Vector2 screenPosTo) {
    }
    #endregion
    
    /// <summary>
    /// count stays last so it equals the number of unlock types before it, which is 13.
    /// </summary>
    public enum UnlockType {
        c0Primary,
        c1Primary,
        c2Primary,
        secondary,
        perk1,
        perk2,
        ach,
        assault,
        load,
        pistol,
        explosive,
        shotgun,
        custom_stats,
        count
    };
    /// <summary>
    /// A compile-time constant of 0, copied into each place that uses it.
    /// </summary>
    public const int DEFAULT_REGION_UNLOCKS = 0;
    /// <summary>
    /// UnlockCriteria is a struct, so assigning or passing it copies all three fields. Calling Set
    /// on a copy, such as the argument UnlockNotify receives, leaves the original unchanged.
    /// </summary>
    public struct UnlockCriteria {
        public uint XPvalue;
        public UnlockType unlockType;
        public int typeIndex;
        public void Set(uint val, UnlockType type, int index) {
        }
    };

}
