using UnityEngine;

public class LE_MarkerLinks : MarkerLinks
{
	// tells the editor the object changed, so the scene is saved with it
	public static void markSceneDirty(GameObject go)
	{
		UnityEditor.EditorUtility.SetDirty(go);
	}
}
