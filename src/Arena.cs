using UnityEngine;
using System.Collections.Generic;

//TYPICAL GAMETYPE (FFA / TDM / ONSLAUGHT ...)
public class Arena : MonoBehaviour {

	/// <summary>
	/// count is a sentinel. It equals the number of modes (6) only while it stays last, so add new
	/// modes above it.
	/// </summary>
	public enum GameType
	{
		freeForAll,
		teamDeathMatch,
		kingOfTheHill,
		holdTheGoat,
		onslaught,
		blitz,
		count
	};

	/// <summary>
	/// Work is spread over frames. For example, with 40 spawn points and 8 values per frame, a full
	/// pass takes 5 frames.
	/// </summary>
	const int numSpawnValuesPerFrame = 8;
	const int numSpawnSortsPerFrame = 64;
	/// <summary>
	/// With 8, player slots run 0 to 7, which matches localPlayerId below.
	/// </summary>
	public const int numPawnsMax = 8; //this can not exceed 255
	const int updateSSPerFrame = 1;
	const int spawnClearCellCount = 2;
	const int spawnClearCellCountOBJ = 5;
	public static bool isReady = false;
	/// <summary>
	/// This static outlives the scene. After this Arena is destroyed, Unity's == reports it as null
	/// while the field still holds the object.
	/// </summary>
	public static Arena arena;
	public static GameTypeBase gameTypeBase;
	
	//DEBUG
	public static bool disableAI = false;
	public static bool disableMP = false; //DEBUG for skipping the matchmaker request for statics
	public static bool debugAI = false;
	
	//most this amount to spawn
	public int numPawns = 8;
	public static bool readyForMP = false;
	
	//parents
	public static Transform worldParent = null;
	
	//prefabs to spawn
	public Transform weaponPrimary;
	public Transform weaponSecondary;
	public Transform weaponItem;
	
	//this localPlayer
	public static int localPlayerId; //only 8 players allowed at once, each one gets a unique spawn so theres no collisions, they are numbered 0,1,2,3,4,5,6,7
	
	//local stuff
	public bool useKeyboard;
	
	//make to alloc buffers from these meshes and arrays for network manager statics
	public Transform[] tr_CharacterModels; //these are the true LOD meshes
	public Mesh SkinLOD0;
	public Mesh SkinLOD1;
	public Mesh SkinLOD2;
	
	//count of spawnPoints
	public int numSpawns;
	
	//this pawns object
	public GamePiece[] pawns;
	
	/// <summary>
	/// Static and null by default, so check it before use.
	/// </summary>
	public static GameObject MenuCam = null;
	
	//arena gameObject
	public GameObject arenaGOBJ;
	
	//only needed to reference the networkManager -- player 0 is the matchmaker
	public NetworkManager netManager; 

	public SpawnPoint[] spawnPoints;
	
	//stuff for controlling spawns
	public int[] occupiedCells;
	public int[] sortedSpawns;
	public float[] spawnValues;
	int cssL, cssR, curSpawnIndex;
	
	public Light dirLightProbeSpec;
	public Light dirLightDir;
	
	void OnDestroy()
	{
	}
	
	// Use this for initialization
	void Start ()
	{	
		arena = this;
	}
	
	//quick way to set up the arena for other methods
	public void init()
	{
	}
	
	//fundamental
	public static void startGame()
	{
	}
	
	void initGameType()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	void updateSpawns()
	{
	}
	
	public List<int> blockedNetSpawns;
	public List<int> legalSpawns;
	public void setJustNetSpawned(int spawn)
	{
	}
	
	void setOccupiedCells(int teamID)
	{
	}
	
	public void debugIsSpawnClear()
	{
	}
	
	void nextSpawnIndex(ref int i)
	{
	}
	
	void initSpawnSorter()
	{
	}

	void debugPrintSpawnValues()
	{
	}
	
	//-------------------------------------
	
	public static void setHitBoxes (bool val)
	{
	}

	void OnDrawGizmos ()
	{
	}
}
