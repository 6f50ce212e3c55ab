// Stand-in for the Unity engine's services: clock, screen, platform, settings, input, log, camera, GUI,
// graphics (which keep what they were given: there is no renderer), physics (no colliders) and type-only classes.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace UnityEngine
{
	/// <summary>
	/// The clock moves only when Frames steps it, and logs, labels, blits and drawn meshes are
	/// recorded in lists that Frames.Reset clears.
	/// </summary>
	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android }
	public enum iPhoneGeneration { Unknown, iPhone4, iPhone5, iPad3Gen }

	public static class Time
	{
		static Stopwatch clock = Stopwatch.StartNew();
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		/// <summary>
		/// Here it always equals deltaTime; in Unity it ignores Time.timeScale, which this stub
		/// lacks.
		/// </summary>
		public static float unscaledDeltaTime { get { return deltaTime; } }
		public static int frameCount { get; private set; }
		public static float realtimeSinceStartup { get { return (float)clock.Elapsed.TotalSeconds; } }
		internal static void Advance(float dt) { deltaTime = dt; time += dt; frameCount++; }
		internal static void Reset() { time = 0; deltaTime = 0; frameCount = 0; }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1024 by 768, unlike Unity, which reports the real display.
		/// </summary>
		public static int width = 1024;
		public static int height = 768;
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;
		public static bool isEditor;
		public static string loadedLevelName;
		public static int loadedLevel = -1;
		/// <summary>
		/// Only records and logs the level; Unity loads the scene.
		/// </summary>
		public static void LoadLevel(string name) { loadedLevelName = name; Debug.Log("LoadLevel " + name); }
		public static void LoadLevel(int index) { loadedLevel = index; Debug.Log("LoadLevel " + index); }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept in memory only; Unity saves PlayerPrefs between runs.
		/// </summary>
		static Dictionary<string, string> values = new Dictionary<string, string>();
		public static string GetString(string key) { string v; return values.TryGetValue(key, out v) ? v : ""; }
		public static void SetString(string key, string value) { values[key] = value; }
		internal static void Clear() { values.Clear(); }
	}

	// no controller here: every axis rests at 0
	public static class Input
	{
		public static float GetAxis(string axisName) { return 0; }
	}

	public static class Debug
	{
		public static List<string> logs = new List<string>();
		static void Write(string kind, object message)
		{
			string line = kind + (message == null ? "Null" : message.ToString());
			logs.Add(line);
			Console.WriteLine(line);
		}
		public static void Log(object message) { Write("", message); }
		public static void LogWarning(object message) { Write("Warning: ", message); }
		public static void LogError(object message) { Write("Error: ", message); }
		public static void Break() { Frames.paused = true; Write("", "Debug.Break: paused"); }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000;
		public Color backgroundColor;

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float h = Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2) * local.z;
			float w = h * Screen.width / Screen.height;
			return new Vector3(0.5f + local.x / (2 * w), 0.5f + local.y / (2 * h), local.z);
		}
	}

	public class GUI
	{
		public delegate void WindowFunction(int id);
		public static List<string> labels = new List<string>();
		/// <summary>
		/// Never reports a click, unlike Unity.
		/// </summary>
		public static bool Button(Rect position, string text) { return false; }
		/// <summary>
		/// Never calls func; Unity calls it to draw the window's contents.
		/// </summary>
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text) { return clientRect; }
		public static void Label(Rect position, string text) { labels.Add(text); }
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class RenderTexture : Texture { }

	public class Material : Object
	{
		Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();
		public int pass = -1;
		public void SetVector(string propertyName, Vector4 vector) { vectors[propertyName] = vector; }
		public Vector4 GetVector(string propertyName) { return vectors[propertyName]; }
		public bool SetPass(int pass) { this.pass = pass; return true; }
	}

	public class Mesh : Object
	{
		public Vector3[] vertices;
		public Vector2[] uv;
		public Color[] colors;
		public int[] triangles;
	}

	public class Graphics
	{
		public static List<Material> blits = new List<Material>();
		// each mesh drawn, as it was when drawn
		public static List<Mesh> drawnMeshes = new List<Mesh>();
		public static void Blit(Texture source, RenderTexture dest, Material mat) { blits.Add(mat); }
		public static void DrawMeshNow(Mesh mesh, Matrix4x4 matrix)
		{
			drawnMeshes.Add(new Mesh { vertices = (Vector3[])mesh.vertices.Clone(), uv = (Vector2[])mesh.uv.Clone(), colors = mesh.colors, triangles = mesh.triangles });
		}
	}

	public struct RaycastHit
	{
		public float distance;
	}

	// no colliders here: every cast misses
	public class Physics
	{
		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask = -5) { hitInfo = new RaycastHit(); return false; }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance = Mathf.Infinity, int layerMask = -5) { hitInfo = new RaycastHit(); return false; }
		public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float distance = Mathf.Infinity, int layerMask = -5) { hitInfo = new RaycastHit(); return false; }
		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float distance = Mathf.Infinity, int layermask = -5) { return new RaycastHit[0]; }
	}

	public class AnimationState
	{
		public float length;
		public float time;
	}

	public class Animation : Behaviour { }
	public class AudioSource : Behaviour { }
	public class Light : Behaviour { }
	public class Renderer : Component { }
	public class MeshRenderer : Renderer { }
	public class LineRenderer : Renderer { }
	public class TextMesh : Component { }
	public class Collider : Component { }
	public class CharacterController : Collider { }
	public class NavMeshAgent : Behaviour { }
	public class NavMeshPath { }
	public enum NavMeshPathStatus { PathComplete, PathPartial, PathInvalid }
	public struct NavMeshHit { }

	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
	public class ExecuteInEditMode : Attribute { }
	public class RequireComponent : Attribute { public RequireComponent(Type requiredComponent) { } }
	public class SerializeField : Attribute { }
}
