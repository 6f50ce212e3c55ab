using UnityEngine;


public class EKG : MonoBehaviour {
	private Transform T;
	public Transform TBone;

	private float moveSpeed = 0f;
	private float moveStart = 0f;
	private float moveEnd = 40f;
	public Camera cam;
	
	private Animation anim;
	private AnimationState animState;
	public Transform EraserTrans;
	
	public LineRenderer LR;
	public HitBox_Man hitBoxMan=null;
	/// <summary>
	/// At 120 beats per minute one beat lasts 60 / 120 = 0.5 seconds.
	/// </summary>
	public float beatsPerMinute = 120; //heartbeats per minute
	private float beatTimer=0f;
	private float beatTimerMax = 0f;
	private bool justRestarted=false;
	
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	void LateUpdate()
	{
	}
}
