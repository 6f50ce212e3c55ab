/*
 * A MonoBehaviour holding an Animation and a root Transform, with init, LateUpdate and public
 * sway, stop and shake calls for other scripts to trigger.
 */
using UnityEngine;

public class CameraShakeScript : MonoBehaviour {

	public Animation anims;
	public Transform j_root;
	
	public void init()
	{
	}
	
	// Update is called once per frame
	public void LateUpdate () 
	{
	}
		
	public void sway()
	{
	}
	
	public void stop()
	{
	}
	
	public void shakeSmall()
	{
	}
	
	public void shakeClimb()
	{
	}
	
	public void shakeMedium()
	{
	}
	
	public void bigShake()
	{
	}
}
