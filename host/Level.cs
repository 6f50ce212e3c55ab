// The engine's part of a level: the objects a scene would hold, built in code, with the game's components on them.
using UnityEngine;

public static class Level
{
	public static GameObject network, receiver, menu, lobby, starter, cam, spawner, climb, rayTest, scores, arena;

	// a new object, inactive while its components are set up as a scene file would, then awake
	public static GameObject Make(string name, Vector3 position, params System.Type[] components)
	{
		GameObject go = new GameObject(name);
		go.transform.position = position;
		go.SetActive(false);
		foreach (System.Type t in components)
			go.AddComponent(t);
		return go;
	}

	public static GameObject Child(GameObject parent, string name, Vector3 position)
	{
		GameObject go = Make(name, position);
		go.transform.parent = parent.transform;
		go.SetActive(true);
		return go;
	}

	// the network manager with its communicator, awake
	public static GameObject Network()
	{
		network = Make("NetworkManager", Vector3.zero, typeof(NetworkView), typeof(PCCommunicator), typeof(NetworkManager));
		network.SetActive(true);
		return network;
	}

	public static void Build()
	{
		Network();
		scores = Make("Scores", Vector3.zero, typeof(ScoreManager), typeof(Analytics_CS));
		scores.SetActive(true);
		receiver = Make("ReceiverObject", Vector3.zero, typeof(ReceiverObject));
		receiver.SetActive(true);
		menu = Make("MenuGlobals", Vector3.zero, typeof(MenuGlobals));
		menu.SetActive(true);
		lobby = Make("MatchLobby", Vector3.zero, typeof(Lobby));
		lobby.SetActive(true);
		starter = Make("IOSStarter", Vector3.zero, typeof(IOSStarterScript));
		starter.GetComponent<IOSStarterScript>().sceneName = "HostLobby";
		starter.SetActive(true);

		cam = Make("Main Camera", Vector3.zero, typeof(Camera), typeof(HUD_MESH), typeof(ClutterCamera), typeof(ImageRefractionEffect), typeof(HUDFPS), typeof(OnGUIText));
		Child(cam, "PARENT", Vector3.zero);
		Child(cam, "ScreenMesh", Vector3.zero);
		cam.GetComponent<ClutterCamera>().materials = new Material[] { new Material() };
		cam.GetComponent<ImageRefractionEffect>().material = new Material();
		cam.SetActive(true);
		cam.GetComponent<HUD_MESH>().init(cam.GetComponent<Camera>());

		spawner = Make("Spawner", new Vector3(3, 0, 4), typeof(GM_Spawner));
		spawner.SetActive(true);

		climb = Make("ClimbTrigger", Vector3.zero, typeof(LE_ClimbTriggerTarget));
		climb.GetComponent<LE_ClimbTriggerTarget>().doIt = true;
		Child(climb, "Marker0", new Vector3(0, 1, 0));
		Child(climb, "Marker1", new Vector3(0, 2, 0));
		climb.SetActive(true);

		rayTest = Make("RayCastTest", Vector3.zero, typeof(RayCastPerformanceTest));
		RayCastPerformanceTest test = rayTest.GetComponent<RayCastPerformanceTest>();
		test.From = Child(rayTest, "From", Vector3.zero).transform;
		test.To = Child(rayTest, "To", Vector3.zero).transform;
		test.numCycles = 2;
		test.shotsPerCycle = 50;
		rayTest.SetActive(true);
	}

	// an arena with pawns and the goat mode running, with its goat; the arena and its HUD register on their first frame
	public static void BuildArena(int pawns)
	{
		arena = Make("Arena", Vector3.zero, typeof(Arena), typeof(GameTypeGoat), typeof(HUD));
		Arena a = arena.GetComponent<Arena>();
		a.pawns = new GamePiece[pawns];
		for (int i = 0; i < pawns; i++)
		{
			a.pawns[i] = Child(arena, "Pawn" + i, Vector3.zero).AddComponent<GamePiece>();
			a.pawns[i].id = i;
		}
		arena.GetComponent<GameTypeGoat>().goat = Child(arena, "Goat", Vector3.zero).AddComponent<GoatPiece>();
		arena.SetActive(true);
	}
}
