using UnityEngine;

public class LE_NavMeshSampler : MonoBehaviour {
	public float dist = 0;
	private Transform T;
	public bool hit;
	/// <summary>
	/// NavMeshHit is a struct, so navHit holds its own copy of a result rather than a reference.
	/// </summary>
	public NavMeshHit navHit;
	public bool nearestEdge = false;
	public bool raycast = false;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
