/*
 * Holds map-wide AI data. A serializable grid of 2-unit cells spans configurable x and z bounds,
 * with a per-cell list of camp indexes. Camp zones carry directions and cover types. Spawn masks
 * are kept both as BitArrays and as int arrays. The static aim reference and isReady flag are
 * reachable from any code, alongside a static curPawn counter and updatesPerUpdate set to 1.
 */
using UnityEngine;
using System.Collections;
using System;

public class AIMaster : MonoBehaviour {

	[System.Serializable]
	public class Vector2Serializer {
		public float x;
		public float y;
		public void Set (Vector2 v2) {
		}
	}
    [System.Serializable]
	public class CampInfo {
		public Vector2Serializer[] dirs;
		public int[] coverTypes;
	}

	[System.Serializable]
	public class CellInfo {
		public int[] campsI;
		public void pushCamp (int i) {
		}
    }

	[System.Serializable]
	public class Grid {
		public const float cellSize = 2f;
		
		private const float percentToPass = 1f;

		public int[,] cells;

		public CellInfo[] info;
		
		/// <summary>
		/// The bounds are private but marked SerializeField, so Unity stores them with the object
		/// and the inspector can edit them.
		/// </summary>
		[SerializeField]
		private float xMin=0;
		[SerializeField]
		private float xMax=63.90281f;
		[SerializeField]
		private float zMin=0;
		[SerializeField]
		private float zMax=50.88677f;
	
		public void checkHillsForCamps () {
		}
	

		public int rows; //y dir
		public int cols; //x dir
		
		//determins if a character will fit in a position
		public System.Collections.BitArray[] spawnMasks = null; //store mask for cell
		
		[System.Serializable]
		public class intArr {
            public int[] data = null;
		}
		/// <summary>
		/// Unity does not serialize jagged arrays or BitArray directly. Wrapping each int array in
		/// the serializable intArr class gives the mask data a form Unity can store.
		/// </summary>
		public intArr[] spawnMasksIntArray = null;
		
		public void Fill (AIMaster aim) {
		}

		public void drawGizmos () {
		}
		
		public void init () {
		}


		public void setSpawnMasks() {
		}
		
		private void setSpawnMasksCellAndNeighborsR1C1 (int maskIndex, int r, int c, bool val, int incNumNebs) {
		}

		[System.Serializable]
		public class CellGroup {
			private const float shotHeight = 2f;
			public int[] curCellInds;
		}
	}
	
    private const int SPAWN_CELL_EXPANSION = 2;
    public CampInfo[] CampZones;
	public Grid grid;
	public bool editMapData=false;
	public bool bakeMapData=false;

    private static int updatesPerUpdate = 1;
	private static int curPawn = 0;
	
	/// <summary>
	/// Static, so a single AIMaster reference is shared through the class itself.
	/// </summary>
	public static AIMaster aim = null;
	
	public static bool isReady=false;
	
        
	void Start () {
	}
	
	public void init () {
	}

	void Update () {
	}




	public void checkForErrors () {
	}

	void OnDrawGizmosSelected () {
	}

	/// <summary>
	/// The array is passed by ref, so the method can hand a different array back to the caller.
	/// </summary>
	private static void pushIntArr (ref int[] arr, int val) {
	}
}
