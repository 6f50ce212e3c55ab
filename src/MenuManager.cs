/*
 * Base class offering virtual button-push and button-draw hooks for subclasses to override.
 */
using UnityEngine;

//DEPRECATED
public class MenuManager : MonoBehaviour {
	public virtual void buttonPushed(int butID, bool butSwiped)
	{
	}
	
	public virtual void drawButton(int butID)
	{
	}
}
