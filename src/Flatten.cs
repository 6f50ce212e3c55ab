using UnityEngine;

public class Flatten : MonoBehaviour {
	/// <summary>
	/// Unity stores the Inspector value, so changing this initializer does not alter components
	/// already saved in scenes or prefabs.
	/// </summary>
	public bool FlattenStatic = true;

	// Use this for initialization
	void Start () {
	}
	
	void FlattenSkinnedRenderers()
	{
	}
}
