/*
 * Sends game events to the other players. A single persistent instance picks a communicator for
 * the platform. Each NS method then fills a packet and passes bytes, a transport, a receiver group
 * and a packet type to communicator.SendNetworkPacket. Classes and some structs are serialized
 * with a BinaryFormatter into the shared op stream. Fixed-layout structs are marshalled into a
 * per-type static byte array that is created once and overwritten on every send of that type.
 * Awake must run before any send, because it creates the communicator, the formatter and the
 * streams.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.InteropServices;
using System.Text;
using UnityEngine;

using NetworkPackets;

public class NetworkManager : MonoBehaviour
{

    /// <summary>
    /// Set in Awake and cleared in OnDestroy; the Awake of any later instance replaces it.
    /// </summary>
    public static NetworkManager netManager = null;

    /// <summary>
    /// Values count up from 0 in declaration order, so inserting a member renumbers every member
    /// after it.
    /// </summary>
    public enum eNR
    {
        eNRsingleLoadOut,		//0
        eNRsetPlayerState,
        eNRspawn,
        eNRHeartBeat,
        eNRbulletReceive,
        eNRgrenadeReceive,
        eNRprojectileReceive,
        eNRM32Receive,
        eNRdamageReceive,
        eNRdieReceive,
        eNRgameInfo,
        eNRStringIds,			//11
        eNRLoadMap,
        eNRStartGame,
        eNRTeamChangeRequest,
        eNRReceiveSwappedIds,
        eNRgoatCapReq,
        eNRScoreSync,
        eNRKOH,
        eNRGoat,
        eNREndGame,
        latencyCheck,
        latencySendBack,
        latencyBroadcast
    }
    /// <summary>
    /// Display names in the same order as eNR, so sNR[(int)x] names x. The last three carry an eNR
    /// prefix that the enum members lack. Keep both lists in step.
    /// </summary>
    public static string[] sNR = { "eNRsingleLoadOut",
									"eNRsetPlayerState",
									"eNRspawn",
									"eNRHeartBeat",
									"eNRbulletReceive",
									"eNRgrenadeReceive",
									"eNRprojectileReceive",
									"eNRM32Receive",
									"eNRdamageReceive",
									"eNRdieReceive",
									"eNRgameInfo",
									"eNRStringIds",
									"eNRLoadMap",
									"eNRStartGame",
							"eNRTeamChangeRequest",
							"eNRReceiveSwappedIds",
							"eNRgoatCapReq",
							"eNRScoreSync",
							"eNRKOH",
							"eNRGoat",
							"eNREndGame",
							"eNRlatencyCheck",
							"eNRlatencySendBack",
							"eNRlatencyBroadcast"
	};

    public static float sFactorDenom = 32768;
    public static float aFactorDenom =  1024;
    public static float bFactorDenom =  2048;
    public static float tFactorDenom = 32768; 

    public static float sFactor = 90;   
    public static float aFactor = 180f / 1024;      
    public static float bFactor =  50;  
    public static float tFactor = 80;   

    public static float MAXTIMERATIO = 0.005f;

    /// <summary>
    /// The formatter and op stream are shared by every BinaryFormatter send. Each send truncates op
    /// before writing and copies it out with ToArray.
    /// </summary>
    BinaryFormatter bin;
    MemoryStream op;
    MemoryStream inp;
    NetworkPackets.Position _positionS;
    NetworkPackets.Bullet _bulletS;
    NetworkPackets.Damage _damageS;
	NetworkPackets.KOH _kohS;
	NetworkPackets.Goat _goatS;
    
    /// <summary>
    /// True on iPhone and Windows players; set in Awake.
    /// </summary>
    bool iOSRun;
    //According to the networkmanager script... the client actually uses this...
    NetworkPackets.LoadOutPacket _loadOutS;
    
    NetworkPackets.Die _dieS;
    NetworkPackets.Grenade _grenadeS;
    NetworkPackets.Projectile _projectileS;
    NetworkPackets.M32Packet _m32S;

    public int playerCount;

    public string[] players;
    public static float serverTimeDelta;
    public static float latency;

    public static string gameCenterId;

    public static bool isServer = false;
    /// <summary>
    /// One flag per participant, sized by ResetReadyArray and read by waitForAllReadyAndLoadMap.
    /// </summary>
    public static bool[] allReady;

    /// <summary>
    /// Chosen in initCommunicator; it keeps its previous value, null on first run, when neither
    /// branch matches.
    /// </summary>
    public static BaseCommunicator communicator;

    MemoryStream stream;

    //Position struct
    static IntPtr stba_Pos_ptr;
    /// <summary>
    /// The byte buffer for this packet type. It is allocated on first use at Marshal.SizeOf of the
    /// struct and reused by every later send of the same type; the other per-type arrays below
    /// follow the same rule.
    /// </summary>
    static byte[] stba_Pos_arr;
    static int stba_Pos_len;
    //Loadout struct
    static IntPtr stba_Load_ptr;
    static byte[] stba_Load_arr;
    static int stba_Load_len;
    //Appearance type
    static IntPtr stba_Appear_ptr;
    static byte[] stba_Appear_arr;
    static int stba_Appear_len;
    //Spawn type
    static IntPtr stba_Spawn_ptr;
    static byte[] stba_Spawn_arr;
    static int stba_Spawn_len;
    //Death type
    static IntPtr stba_Die_ptr;
    static byte[] stba_Die_arr;
    static int stba_Die_len;
    //Bullet Type
    static IntPtr stba_Bullet_ptr;
    static byte[] stba_Bullet_arr;
    static int stba_Bullet_len;
    //Grenade Type
    static IntPtr stba_Nade_ptr;
    static byte[] stba_Nade_arr;
    static int stba_Nade_len;
    //Projectile Type
    static IntPtr stba_Proj_ptr;
    static byte[] stba_Proj_arr;
    static int stba_Proj_len;
    //M32 Type
    static IntPtr stba_M32_ptr;
    static byte[] stba_M32_arr;
    static int stba_M32_len;
    //Damage type
    static IntPtr stba_Dmg_ptr;
    static byte[] stba_Dmg_arr;
    static int stba_Dmg_len;
    //Game type
    static IntPtr stba_Game_ptr;
    static byte[] stba_Game_arr;
    static int stba_Game_len;
	//Goat type
	static IntPtr stba_Goat_ptr;
    static byte[] stba_Goat_arr;
    static int stba_Goat_len;
	//KOH type
	static IntPtr stba_KOH_ptr;
    static byte[] stba_KOH_arr;
    static int stba_KOH_len;

    /// <summary>
    /// Copied from the TS of the last heartbeat packet sent.
    /// </summary>
    private static float sentTime;

    void OnDestroy()
    {
        netManager = null;
    }

    /// <summary>
    /// DontDestroyOnLoad keeps this object across scene loads, so the streams and cached packets
    /// last for the whole session.
    /// </summary>
    public void Awake()
    {
        iOSRun = Application.platform == RuntimePlatform.IPhonePlayer
                 || Application.platform == RuntimePlatform.WindowsPlayer;

        DontDestroyOnLoad(this);
        netManager = this;

        initCommunicator();

        bin = new BinaryFormatter();

        op = new System.IO.MemoryStream();
        inp = new System.IO.MemoryStream();

        latency = 0;
        serverTimeDelta = 0;

        _positionS = new NetworkPackets.Position();
        _bulletS = new NetworkPackets.Bullet();
        _damageS = new NetworkPackets.Damage();
        _kohS = new NetworkPackets.KOH();
		_goatS = new NetworkPackets.Goat();
        _loadOutS = new NetworkPackets.LoadOutPacket();
        _dieS = new NetworkPackets.Die();
        _grenadeS = new NetworkPackets.Grenade();
        _projectileS = new NetworkPackets.Projectile();
        _m32S = new NetworkPackets.M32Packet();
		
    }



    public void Start()
    {
    }

    public void OnDrawGizmos()
    {
    }

    void initCommunicator()
    {
        // When GKBase.iOSGCCapable is set, GKGameManager is used. The Windows player and editor
        // get BTGameManager.
        if (GKBase.iOSGCCapable)
        {
            communicator = new GKGameManager();
        }
        else if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform==RuntimePlatform.WindowsEditor)
        {
            communicator = new BTGameManager();
        }
    }

    /// <summary>
    /// Sizes allReady to one more than communicator.MCsession.ConnectedPeers.Length, with every
    /// flag false; three peers give four flags. Must run before waitForAllReadyAndLoadMap.
    /// </summary>
    public void ResetReadyArray()
    {
        allReady = new bool[communicator.MCsession.ConnectedPeers.Length + 1];

        for (int i = 0; i < allReady.Length; i++)
            allReady[i] = false;
    }

    /// <summary>
    /// Checks whether every flag is set; an empty array counts as all ready. In that case it starts
    /// the nested coroutine, which only yields a one-second wait.
    /// </summary>
    public void waitForAllReadyAndLoadMap()
    {
        bool Everyone = true;
        foreach (bool b in allReady)
        {
            if (!b)
            {
                Everyone = false;
            }
        }

        if (Everyone)
        {
            StartCoroutine(waitASecond());
            IEnumerator waitASecond()
            {
                yield return new WaitForSeconds(1);
            }
        }
        //If still not receiving, BT might need a reconnect.
    }

    // LOADOUT = STRUCT / NOT CLASS because USE of STACK VRS HEAP allocation
    public void NSloadOutPacket(NetworkPackets.LoadOutPacket LO)
    {
        // Overwrites the cached loadout, then serializes it with the BinaryFormatter.
        _loadOutS = LO;

        // Truncating first stops bytes from a longer earlier packet from trailing the new one.
        op.SetLength(0);
        bin.Serialize(op, _loadOutS);

        // ToArray returns a new array, so later reuse of op does not change this payload.
        communicator.SendNetworkPacket(op.ToArray(), TransportType.Unreliable, ReceiverGroup.All, PacketType.LoadOut);
    }

    /// <summary>
    /// Sends a position update to every other peer. NSpositionPacketDebug differs only in going to
    /// the server as PositionDebug.
    /// </summary>
    public void NSpositionPacket(GamePiece gp, int velCheck)
	{
		_positionS = new NetworkPackets.Position (gp, velCheck);

		op.SetLength (0);
		bin.Serialize (op, _positionS);

		communicator.SendNetworkPacket (op.ToArray (), TransportType.Unreliable, ReceiverGroup.Others, PacketType.Position);
		inp.Close ();
	}

    public void NSpositionPacketDebug(GamePiece gp, int velCheck)
    {
        _positionS = new NetworkPackets.Position(gp, velCheck);

        op.SetLength(0);
        bin.Serialize(op, _positionS);

        communicator.SendNetworkPacket(op.ToArray(), TransportType.Unreliable, ReceiverGroup.Server, PacketType.PositionDebug);
        inp.Close();
    }

    /// <summary>
    /// Reuses the Position packet through its (int, int) constructor and sends it as a Spawn.
    /// </summary>
    public void NSspawn(int spawnerId, int spawnID)
    {
        //Make a new PKT
        _positionS = new NetworkPackets.Position(spawnerId, spawnID);

        op.SetLength(0);
        bin.Serialize(op, _positionS);

        communicator.SendNetworkPacket(op.ToArray(), TransportType.Unreliable, ReceiverGroup.Others, PacketType.Spawn);
    }

    /// <summary>
    /// Sent to the server only. The packet's TS is kept in sentTime after it is handed off.
    /// </summary>
    public void NSHeartBeat(int myID, int reqType)
	{
		op.SetLength (0);
		_positionS = new NetworkPackets.Position (myID, reqType);
		bin.Serialize (op, _positionS);

		communicator.SendNetworkPacket (op.ToArray (), TransportType.Unreliable, ReceiverGroup.Server, PacketType.HeartBeat);
		sentTime = _positionS.TS;
	}

    //Generic...Bullet
    public void NSbulletPacket(Vector3 F, Vector3 T, int id)
	{
		//Make a new PKT
		_bulletS = new NetworkPackets.Bullet ();
		// The byte cast keeps the low 8 bits, so an id of 256 is sent as 0 and 300 as 44.
		_bulletS.id = (byte)id;
		// Fill stores each coordinate as a short, at 164 units per world unit.
		_bulletS.bulletFrom.Fill (F);
		_bulletS.bulletTo.Fill (T);

		// The marshal pattern shared by the struct packets: allocate the array once at the
		// struct's size, copy the struct into fresh unmanaged memory, copy those bytes into the
		// array, and free the memory before sending. The same array object is passed on every
		// bullet send and is overwritten by the next one.
		if (stba_Bullet_arr == null) stba_Bullet_arr = new byte[Marshal.SizeOf (_bulletS)];
		stba_Bullet_ptr = Marshal.AllocHGlobal(Marshal.SizeOf(_bulletS));
		Marshal.StructureToPtr (_bulletS, stba_Bullet_ptr, true);
		Marshal.Copy (stba_Bullet_ptr, stba_Bullet_arr, 0, Marshal.SizeOf (_bulletS));
		Marshal.FreeHGlobal (stba_Bullet_ptr);

		communicator.SendNetworkPacket(stba_Bullet_arr, TransportType.Unreliable, ReceiverGroup.Others, PacketType.Bullet);
	}

    public void NSgrenadePacket(int ID, int gId, Vector3 gPosition, Vector3 gRotation, ProjectileInfo gInfo)
    {
        //Make a new PKT
        _grenadeS = new Grenade();
        _grenadeS.playerId = (byte)ID;
        // The sbyte cast makes grenade ids above 127 negative; 200 becomes -56.
        _grenadeS.grenadeId = (sbyte)gId;
        _grenadeS.grenadePosition.Fill(gPosition);
        _grenadeS.grenadeRotation.Fill(gRotation);
        // The ProjectileInfo value is sent as a single byte.
        _grenadeS.gInfo = (byte)gInfo;

        if (stba_Nade_arr == null) stba_Nade_arr = new byte[Marshal.SizeOf(_grenadeS)];
        stba_Nade_ptr = Marshal.AllocHGlobal(Marshal.SizeOf(_grenadeS));
        Marshal.StructureToPtr(_grenadeS, stba_Nade_ptr, true);
        Marshal.Copy(stba_Nade_ptr, stba_Nade_arr, 0, Marshal.SizeOf(_grenadeS));
        Marshal.FreeHGlobal(stba_Nade_ptr);

        communicator.SendNetworkPacket(stba_Nade_arr, TransportType.Unreliable, ReceiverGroup.Others, PacketType.Grenade);
    }

    public void NSProjectilePacket(int ID, int state, Vector3 TPosition, int type)
    {
        //Make a new PKT
        _projectileS = new Projectile();
        _projectileS.playerId = (byte)ID;
        _projectileS.projectilePosition.Fill(TPosition);
        _projectileS.state = (byte)state;
        _projectileS.type = (byte)type;

        if (stba_Proj_arr == null) stba_Proj_arr = new byte[Marshal.SizeOf(_projectileS)];
        stba_Proj_ptr = Marshal.AllocHGlobal(Marshal.SizeOf(_projectileS));
        Marshal.StructureToPtr(_projectileS, stba_Proj_ptr, true);
        Marshal.Copy(stba_Proj_ptr, stba_Proj_arr, 0, Marshal.SizeOf(_projectileS));
        Marshal.FreeHGlobal(stba_Proj_ptr);

        communicator.SendNetworkPacket(stba_Proj_arr, TransportType.Unreliable, ReceiverGroup.Others, PacketType.Projectile);
    }

    public void NSM32Packet(int ID, int state, Vector3 TPosition, int type, int projId)
    {
        //Make a new PKT
        _m32S = new M32Packet();
        // projectileId and playerId are both cast to byte, so they wrap at 256.
        _m32S.projectileId = (byte)projId;
        _m32S.playerId = (byte)ID;
        _m32S.projectilePosition.Fill(TPosition);
        _m32S.state = (byte)state;
        _m32S.type = (byte)type;

        if (stba_M32_arr == null) stba_M32_arr = new byte[Marshal.SizeOf(_m32S)];
        stba_M32_ptr = Marshal.AllocHGlobal(Marshal.SizeOf(_m32S));
        Marshal.StructureToPtr(_m32S, stba_M32_ptr, true);
        Marshal.Copy(stba_M32_ptr, stba_M32_arr, 0, Marshal.SizeOf(_m32S));
        Marshal.FreeHGlobal(stba_M32_ptr);

        communicator.SendNetworkPacket(stba_M32_arr, TransportType.Unreliable, ReceiverGroup.Others, PacketType.M32);
    }

    //Damage
    public void NSdamagePacket(int ID, Vector3 strikePoint, Vector3 angle, float d, int fromID, int damageType)
    {
        //Make a new PKT
        _damageS = new Damage();
        _damageS.id = (sbyte)ID;
        _damageS.impact.Fill(strikePoint);
        // FillAngle scales by 10000 instead of 164, so each component of angle must stay within
        // about ±3.27.
        _damageS.bulletAngle.FillAngle(angle);
        // Fractional damage is truncated toward zero: 37.9 is sent as 37.
        _damageS.damageValue = (byte)d;
        // Ids sent as sbyte range from -128 to 127; -1 survives the cast.
        _damageS.fromID = (sbyte)fromID;
        _damageS.damageType = (byte)damageType;

        if (stba_Dmg_arr == null) stba_Dmg_arr = new byte[Marshal.SizeOf(_damageS)];
        stba_Dmg_ptr = Marshal.AllocHGlobal(Marshal.SizeOf(_damageS));
        Marshal.StructureToPtr(_damageS, stba_Dmg_ptr, true);
        Marshal.Copy(stba_Dmg_ptr, stba_Dmg_arr, 0, Marshal.SizeOf(_damageS));
        Marshal.FreeHGlobal(stba_Dmg_ptr);

        communicator.SendNetworkPacket(stba_Dmg_arr, TransportType.Unreliable, ReceiverGroup.Others, PacketType.HPDamage);
    }

    //Die
    public void NSdiePacket(int deadId, int killerId, int gunId, int deathAnim)
    {
        //Make a new PKT
        _dieS = new Die((sbyte)deadId, (sbyte)killerId, (sbyte)gunId, (byte)deathAnim);

        // Same marshal pattern as NSbulletPacket, using the Die buffer.
        if (stba_Die_arr == null) stba_Die_arr = new byte[Marshal.SizeOf(_dieS)];
        stba_Die_ptr = Marshal.AllocHGlobal(Marshal.SizeOf(_dieS));
        Marshal.StructureToPtr(_dieS, stba_Die_ptr, true);
        Marshal.Copy(stba_Die_ptr, stba_Die_arr, 0, Marshal.SizeOf(_dieS));
        Marshal.FreeHGlobal(stba_Die_ptr);

        communicator.SendNetworkPacket(stba_Die_arr, TransportType.Unreliable, ReceiverGroup.Others, PacketType.Die);
    }

    //Generic...Game
    // This packet is created and not very handled by the client.... instead,
	// the Server should modify it... 
    //NOW NetworkPacket Type = STRUCT not CLASS
    public void NSgameInfo()
    {
        // Sends a default-constructed Position as the GameInfo packet, to the server only.
        _positionS = new NetworkPackets.Position();

        if (stba_Pos_arr == null) stba_Pos_arr = new byte[Marshal.SizeOf(_positionS)];
        stba_Pos_ptr = Marshal.AllocHGlobal(Marshal.SizeOf(_positionS));
        Marshal.StructureToPtr(_positionS, stba_Pos_ptr, true);
        Marshal.Copy(stba_Pos_ptr, stba_Pos_arr, 0, Marshal.SizeOf(_positionS));
        Marshal.FreeHGlobal(stba_Pos_ptr);

        communicator.SendNetworkPacket(stba_Pos_arr, TransportType.Unreliable, ReceiverGroup.Server, PacketType.GameInfo);
    }

    public void NSStringIds(string name, string gcId, int id)
    {
        // StringIds is a class, so it goes through the BinaryFormatter instead of the marshal
        // path.
        StringIds si = new StringIds();

        si.name = name;
        si.gcId = gcId;
        si.arenaId = id;

        op.SetLength(0);
        bin.Serialize(op, si);

        communicator.SendNetworkPacket(op.ToArray(), TransportType.Unreliable, ReceiverGroup.Others, PacketType.StringIds);
    }

    // Sent out regardless of receipt
    public void NSLoadMap(int mapId)
    {
        // BitConverter gives four bytes in the machine's byte order, and the packet is sent
        // reliably to All.
        communicator.SendNetworkPacket(BitConverter.GetBytes(mapId),
                                            TransportType.ReliableAll,
                                            ReceiverGroup.All,
                                            PacketType.LoadMap);
    }

    public void NSStartGame(int id)
    {
        communicator.SendNetworkPacket(BitConverter.GetBytes(id),
                                            TransportType.ReliableAll,
                                            ReceiverGroup.All,
                                            PacketType.StartGame);
    }

	public void NSRequestTeamChange(int slotA, int teamA, int slotB, int teamB){
		// Four single bytes in the order slotA, teamA, slotB, teamB, each keeping only its low 8
		// bits.
		byte[] request = new byte[4];
		request[0] = (byte)(slotA);
		request[1] = (byte)(teamA);
		request[2] = (byte)(slotB);
		request[3] = (byte)(teamB);
		communicator.SendNetworkPacket(request,
		                               TransportType.ReliableAll,	
		                               ReceiverGroup.Server,
		                               PacketType.TeamChangeRequest);
	}
	
	/// <summary>
	/// Serialized with the BinaryFormatter and sent reliably to every peer.
	/// </summary>
	public void NSsendSwappedIds(SwappedIds S){
		op.SetLength (0);
		bin.Serialize (op, S);
		communicator.SendNetworkPacket (op.ToArray(),
		                               TransportType.ReliableAll,	
		                               ReceiverGroup.All,
		                               PacketType.ReceiveSwappedIds);
	}
		
	public void NSGoatCapReq(int reqId){
		// Serialized with the BinaryFormatter and sent reliably to the AllAfterServer group.
		GoatCaptureReq req = new GoatCaptureReq();
		req.RequesterId = (byte)reqId;
		op.SetLength (0);
		bin.Serialize(op, req);		
		communicator.SendNetworkPacket(op.ToArray(),
									    TransportType.ReliableAll,
										ReceiverGroup.AllAfterServer,
										PacketType.GoatCaptureReq);
	}
	
	/// <summary>
	/// Forwards bytes that are already encoded, unchanged.
	/// </summary>
	public void NSScoreSync(byte[] data) {
		communicator.SendNetworkPacket(data,
		                               TransportType.ReliableAll,	
		                               ReceiverGroup.AllAfterServer,
		                               PacketType.ScoreSync);
	}
	
	//Generic...KOH

	public void NSKOHPacket(float capTeam0, float capTeam1, float score0, float score1, int state, int spawnPoint, int owner)
	{
		//Make a new PKT
		_kohS = new NetworkPackets.KOH(capTeam0, capTeam1, score0, score1, state, spawnPoint, owner);
		
		// Same marshal pattern, using the KOH buffer; the struct comes from its seven-argument
		// constructor.
		if (stba_KOH_arr == null) stba_KOH_arr = new byte[Marshal.SizeOf(_kohS)];
		stba_KOH_ptr = Marshal.AllocHGlobal(Marshal.SizeOf(_kohS));
		Marshal.StructureToPtr(_kohS, stba_KOH_ptr, true);
		Marshal.Copy(stba_KOH_ptr, stba_KOH_arr, 0, Marshal.SizeOf(_kohS));
		Marshal.FreeHGlobal(stba_KOH_ptr);
		
		communicator.SendNetworkPacket(stba_KOH_arr, TransportType.Unreliable, ReceiverGroup.Others, PacketType.KOH);
	}

	public void NSGoatPacket(int ownerId, Vector3 gPos, int animId, Vector3 TF)
	{
		//Make a new PKT
		_goatS = new NetworkPackets.Goat();
		_goatS.ownerID = (sbyte)ownerId;
		_goatS.gPosition.Fill(gPos);
		_goatS.animId = (byte)animId;
		// Yaw in whole degrees from atan2(x, z). A forward of (0,0,1) gives 0, (1,0,0) gives 90
		// and (0,0,-1) gives 180; the short cast drops any fraction.
		_goatS.lookAngle = (short)(Mathf.Atan2(TF.x, TF.z) * Mathf.Rad2Deg);

		if (stba_Goat_arr == null) stba_Goat_arr = new byte[Marshal.SizeOf(_goatS)];
		stba_Goat_ptr = Marshal.AllocHGlobal(Marshal.SizeOf(_goatS));
		Marshal.StructureToPtr(_goatS, stba_Goat_ptr, true);
		Marshal.Copy(stba_Goat_ptr, stba_Goat_arr, 0, Marshal.SizeOf(_goatS));
		Marshal.FreeHGlobal(stba_Goat_ptr);

		communicator.SendNetworkPacket(stba_Goat_arr, TransportType.Unreliable, ReceiverGroup.Others, PacketType.Goat);
	}

    public void NSEndGame(int winnerId)
    {
        // The winner id as four BitConverter bytes, sent reliably to All.
        communicator.SendNetworkPacket(BitConverter.GetBytes(winnerId),
                                            TransportType.ReliableAll,
                                            ReceiverGroup.All,
                                            PacketType.EndGame);
    }

    public void OnLevelWasLoaded()
    {
    }

    void OnConnectedToServer()
    {

    }

    //RPC to run an RPC on the SERVER to return the time.
    [RPC]
    public void SendBack(byte[] data, NetworkMessageInfo msgInfo)
    {
    }

    [RPC]
    public void CalculateLatency(byte[] data)
    {
    }

    void OnPlayerConnected(NetworkPlayer player)
    {
    }

    void OnPlayerDisconnected(NetworkPlayer player)
    {
    }


    void OnDisconnectedFromServer(NetworkDisconnection info)
    {
    }

    void OnFailedToConnect(NetworkConnectionError error)
    {
    }


}
