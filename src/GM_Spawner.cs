/*
 * When it starts, finds the BaseCommunicator and sends the server an unreliable spawn request that
 * carries this spawner's position, converted with InverseapplyScale, and the next player id from
 * GM_Spawner_CS, then advances that shared counter. If no communicator exists, it logs an error
 * and sends nothing, and the counter does not advance.
 */
using UnityEngine;
using NetworkPackets;

public class GM_Spawner : MonoBehaviour {
	public bool isAI;
	public bool useKeyboard;
	
	public Transform tr_CharacterModel;
	public GameObject pawn;
	
	private Transform joysticks;
	private GamePiece gp;
	private CharacterController cc;
	private CharacterMotorV2 cm;
	private A a;
	private SlayerPlayerController_V2_CS pc;

	public Transform T;
	
	void Start () {
		
		BaseCommunicator bc = FindObjectOfType(typeof(BaseCommunicator)) as BaseCommunicator;
		if (bc == null){
			Debug.LogError("Reference to BaseCommunicator not set!");
			return;
		}
		
		PC_Spawn _spawn = new PC_Spawn();
		_spawn.position = _spawn.InverseapplyScale(transform.position);
		_spawn.playerId = GM_Spawner_CS.getCrrID();
		GM_Spawner_CS.setCrrID(GM_Spawner_CS.getCrrID()+1);

		bc.SendMessage(NetworkManager.eNR.eNRspawn, RPCMode.Server , _spawn.Serialize(),false);
		
	}







	private static int id = 0;

	public void init(Vector3 pos, int ID, int teamid){
	}
}
