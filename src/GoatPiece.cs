using UnityEngine;

//very similar to the gamePiece class, it is handled in GameType class
public class GoatPiece : MonoBehaviour
{
	/// <summary>
	/// 2 squared is 4, so a range of 2 units checked against squared distance.
	/// </summary>
	private const float GOAT_CAP_RANGE_SQR = 2f*2f;

	/// <summary>
	/// Seven animations plus count (7). New entries go before count.
	/// </summary>
	public enum eAnim:int
	{
		run=0,
		idle,
		idleShake,
		idleGraze,
		jump,
		backPackIdle,
		backPackRun,
		count
	};
	
	
	/// <summary>
	/// Holds one name per eAnim value, 7 in all, equal to count. Keep both lists in the same order
	/// when editing either one.
	/// </summary>
	private string[] animNames={"GL_jump", "GL_idle_relaxed", "GL_idle_alert", "GL_idle_eat", "GL_jump", "idle_backpack", "run_backpack"};
	public eAnim curAnim = eAnim.idle;
	public eAnim newAnim = eAnim.run;
	private Animation anims;
	public Transform T;
	public NavMeshAgent agent;
	
	private int curSearchMan = 0;

	public GamePiece owner = null;	//this could and should be replaced with it... for PC compatibility, whos to know
									//just send the goat and owner ids in the network package :]
	private float timer = 0;
	
	//SOUND
	public AudioSource[] ac_bleets;
	public AudioSource curSound;
	public int curSoundIndex=0;
	public MeshRenderer shadowMR;
	public bool justPlayedSound = false;
	
	//Goat AI
	bool runAway=false;
	float t0 = 0;
	float t1 = 0;
	float tr = 0;
	float lookAng1 = 0;
	float lookAng0 = 0;
	
	void Start()
	{		
	}

	void Update () 
	{
	}
	
	/// <summary>
	/// Runs after every Update in the frame, so it sees positions already moved this frame.
	/// </summary>
	void LateUpdate()
	{
	}
	
	void checkPickup()
	{
	}
	
	void checkOwnerStatus()
	{
	}
	
	void checkAnimation()
	{
	}
	
	public void updateNetwork()
	{
	}
	
	public void lateUpdateNetwork()
	{
	}
	
	public void NetworkGameEvent(NetworkPackets.Goat info)
	{
	}
	
	void OnDrawGizmos()
	{
	}
}
