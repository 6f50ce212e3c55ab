// Stand-in for the Unity editor call the scripts make (UnityEditor.EditorUtility.SetDirty): it records the object.
using System.Collections.Generic;

namespace UnityEditor
{
	public class EditorUtility
	{
		public static List<UnityEngine.Object> dirty = new List<UnityEngine.Object>();
		public static void SetDirty(UnityEngine.Object target) { dirty.Add(target); }
	}
}
