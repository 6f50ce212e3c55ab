/*
 * Holds the per-character state of a computer-controlled player in four goal categories: main,
 * team, combat and weapon. Each category has an enum, a current goal stored as an int, a weight
 * array, a block array and a timer paired with a maximum. The trailing count member of each enum
 * sizes those arrays, so a goal value indexes straight into them. Navigation references sit beside
 * enemy tracking fields: a NavMeshAgent, a path and its status, and a motor. Static timing fields
 * for lock, aim and fire delays are shared by every instance.
 */
using UnityEngine;

public class AIController : MonoBehaviour {
    #region Public Enum

    /// <summary>
    /// Members before count are the selectable goals. count must stay last because it sizes
    /// mainGoalWeights and mainGoalBlocks. A goal added after count would fall outside those
    /// arrays.
    /// </summary>
    public enum MainGoals {
		Hunt,		//Search for Enemy
		Wander,		//Wander around
		Camp,		//Camp at hill
		Patrol,		//Patrol Around
		DoObjective,	//Go to an objective
		HuntTeammate,	//Try to find a lost teammate
		Evade,		//Evade the player
		SeekAmmo,	//Look for ammo
		count
	}
    public enum TeamGoals {
		FollowStrict,	//Stick close to teammate
		FollowLoose,	//Stick kind of close to teammate
		Surround,		//Surround the enemy with teammates
		CoverToCover,	//Go from cover object to cover object
		ProtectTeamMate,//Cover teammates back
		count
	}
	public enum CombatGoals {
		Approach,		//Approach the enemy
		Retreat,		//Retreat from enemey
		CircleLeft,	    //Circle/Strafe around the enemy to the left
		CircleRight,	//Circle/Strafe around the enemy to the right
		FindCover,		//Look for cover
		UseCover, 		//Use the cover
		idle,
		count
	}
	public enum WeaponGoals {
		/// <summary>
		/// Weapon goals have their own idle at value 0, separate from CombatGoals.idle. As with the
		/// other enums, count sizes the weapon weight and block arrays.
		/// </summary>
		idle,
		primary,
		secondary,
		item,
		frag,
		melee,
		count
	}
    #endregion
    private int walkMaskNormal;
	private int walkMaskNoClimb;
	public GamePiece gp;
	public UnityEngine.NavMeshAgent agent;
	public CharacterMotorV2 characterMotor;
	public UnityEngine.NavMeshPath path;
	
	public float    timeLastUpdate = 0f;
	public float deltaTimeSinceUpdate = 0f;
	private static float oneMeter = 1f;
	
	public ClimbTrigger climbTrigger;
	private bool forceNoClimb = false;
	private float lastSeenTimer;
	private int stuckFixer;
	
    public int currentEnemy;
	public int lastEnemyID;
	public int mainID;
	public int combatID;
	public int curCamp;
    public TeamGoals goalForteam;

	bool isEngaged;
    	
	public bool waitForpath = true;
	public bool combatBool = false;
	public bool gotObjectiveEvent = false;
	public bool forceShouldLookAt = false;
	bool off = false;
	bool bulletHit = false;
	float toVecMag=1;
	
	public float dangerTimer=1.5f;
	public bool destReached=false;
	public int triggerEnemyViewZone=-1;
	public UnityEngine.NavMeshPathStatus pathStatus;
	float randomDangerLookTimer = 1;
	

	
	//store weighted goals
	public int mainGoal=(int)MainGoals.Hunt;
	/// <summary>
	/// Goals are held as ints cast from the enums so each can index its category's weight and block
	/// arrays. For example, FollowLoose is 1, so teamGoalWeights[teamGoal] reads index 1.
	/// </summary>
	public int teamGoal=(int)TeamGoals.FollowLoose;
	public int combatGoal=(int)CombatGoals.Approach;
	public int weaponGoal=(int)WeaponGoals.primary;
	
	/// <summary>
	/// There is one weight per goal. MainGoals has eight goals before count, so count is 8 and
	/// these arrays run from index 0 to 7.
	/// </summary>
	public int[] mainGoalWeights = new int[(int)MainGoals.count];
	public int[] teamGoalWeights = new int[(int)TeamGoals.count];
	public int[] combatGoalWeights = new int[(int)CombatGoals.count];
	public int[] weaponGoalWeights = new int[(int)WeaponGoals.count];
	
	/// <summary>
	/// Block arrays match the weight arrays index for index and have the same lengths.
	/// </summary>
	public int[] mainGoalBlocks = new int[(int)MainGoals.count];
	public int[] teamGoalBlocks = new int[(int)TeamGoals.count];
	public int[] combatGoalBlocks = new int[(int)CombatGoals.count];
	public int[] weaponGoalBlocks = new int[(int)WeaponGoals.count];
	
	/// <summary>
	/// Each category pairs a running timer with its maximum. Main and team start with a maximum of
	/// 1, while combat and weapon start at 4.
	/// </summary>
	public float mainGoalTimer=0;
	public float mainGoalTimerMax=1;
	public float teamGoalTimer=0;
	public float teamGoalTimerMax=1;
	public float combatGoalTimer=0;
	public float combatGoalTimerMax=4;
	public float weaponGoalTimer=0;
	public float weaponGoalTimerMax=4;
	public float delayDistMult=0.01f;

	/// <summary>
	/// These are static, so the timings are shared by every AIController instance. Changing one
	/// changes it for all AI characters at once.
	/// </summary>
	public static float loseLockTime = 4.0f;
	public static float weaponLockDelay = 0.25f;
	public static float weaponAimDelay = 0.1f;
	public static float weaponFireDelay = 0.1f;
	public static float weaponAimMissFactor = 3.0f;
	
	
	/// <summary>
	/// Declared without allocation, so it stays null until something assigns it.
	/// </summary>
	public float[] enemyLockTimes;
	public float maxEnemyLockTime;
	float vSlerpTime=1.0f;
	bool vDirty=false;
	
	/// <summary>
	/// consecutiveNonBlocked starts equal to its reset value of 20.
	/// </summary>
	int consecutiveNonBlockedResetVal=20;
	int consecutiveNonBlocked = 20;
	
	private int waitForCycles = 0;
	
	public float skillLevel = 0;

    public void SetLevelToDumb() {
    }
    public void SetLevelToAverage() {
    }
    public void SetLevelToSmart() {
    }

    #region Resets
    public void init() {
    }
	public void resetValues() {
	}

	public void Spawn() {
	}

    /// <summary>
    /// The array is passed by ref, so the method can replace the caller's array reference as well
    /// as change its contents.
    /// </summary>
    private void resetBlocks(ref int[] arr, int size) {
    }
    private void resetCombatBlocks() {
    }
    private void resetWeaponBlocks() {
    }
    private void resetMainBlocks() {
    }
    private void resetTeamBlocks() {
    }
    private void resetLockTimes() {
    }
    #endregion

    /// <summary>
    /// forceGoal defaults to -1, which lies outside the MainGoals index range of 0 to 7.
    /// </summary>
    private void getNewMainGoal(int forceGoal=-1) {
	}
	private void getNewTeamGoal() {
	}
	private void getNewCombatGoal(int forceGoal=-1) {
	}
	private void resetWeaponGoalTimer(float randomAdder = 0.1f) {
	}
	private void getNewWeaponGoal() {
	}
	
	public void updateDanger () {
	}
	
	public void updateGoals () {
	}
	private void processObjectiveEvent () {
	}
	/// <summary>
	/// Overloaded by game-type class, so the compile-time type of the argument picks which version
	/// runs.
	/// </summary>
	public void doObjective (GameTypeGoat gt) {
	}
	public void doObjective (GameTypeKOH gt) {
	}
	public void doObjective (GameTypeSurvival gt) {
	}

	private void updateMainGoal() {
    }
	private void updateTeamGoal() {
	}
	private void updateCombatGoal() {
    }
    private void updateWeaponGoals() {
    }

    private void setLookToDanger() {
    }
	private void setLookAhead() {
	}

    private void setCrouchIfShould() {
    }

    private void checkBlocked(bool forceFalse = false) {
    }

    public void setVelocitySmooth(Vector3 v1) {
    }
    public void updateVelocitySmooth() {
    }
    public void setStand() {
    }
    private void setCrouch() {
    }

    private void seekNewEnemy() {
    }
    public void Off() {
	}
    public void On() {
	}
	private void Update() {
	}

	public void TookDamage(int ownerID) {
	}
	
	public void GetObjectiveEvent() {
	}
	public void GetExploded() {
	}
	public void getMeleed() {
	}

    private void RotateView() {
    }
    private void OnDrawGizmos() {
	}
    private void clusterFixer() {
    }
}
