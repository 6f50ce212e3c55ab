/*
 * instance is whichever WalkthroughUI woke last; showPressToContinue sets its flag.
 */
using UnityEngine;

public class WalkthroughUI : MonoBehaviour
{
	public static WalkthroughUI instance;
	public bool pressToContinue;

	void Awake()
	{
		instance = this;
	}

	public void showPressToContinue()
	{
		pressToContinue = true;
	}
}
