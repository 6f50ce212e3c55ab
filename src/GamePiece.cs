using UnityEngine;

// a pawn of the arena
public class GamePiece : MonoBehaviour
{
	public int id;
	public string player;

	public bool shouldUpperMove;
	public bool shouldLowerMove;
	public bool shouldMove;

	public bool glideAnim;
	public bool startCrouch;
	public bool endCrouch;

	// sends this pawn's state at once
	public void s()
	{
		NetworkManager.netManager.NSpositionPacket(this, 0);
	}
}
