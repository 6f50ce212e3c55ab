// Stand-in for the Unity engine's player loop: the host calls Frames.Run, and each frame sends the messages
// (Start, Update, coroutines, LateUpdate, OnRenderImage, OnGUI) to the components in the scene.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Messages are found by name through reflection, cached per type, and skipped when the
	/// parameter count differs; a coroutine resumes once Time.time reaches its due time.
	/// </summary>
	internal static class Scene
	{
		internal static List<GameObject> objects = new List<GameObject>();
		static List<KeyValuePair<Coroutine, float>> waiting = new List<KeyValuePair<Coroutine, float>>();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		internal static void Clear() { objects.Clear(); waiting.Clear(); }

		internal static MethodInfo Find(Type type, string message)
		{
			string key = type.FullName + "." + message;
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (candidate.Name == message) { m = candidate; break; }
			methods[key] = m;
			return m;
		}

		internal static void Send(Component c, string message, params object[] args)
		{
			MethodInfo m = Find(c.GetType(), message);
			if (m == null || m.GetParameters().Length != args.Length) return;
			try { m.Invoke(c, args); }
			catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
		}

		internal static void Awake(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null || mb.awoken || c.destroyed) return;
			mb.awoken = true;
			Send(c, "Awake");
		}

		internal static void Resume(Coroutine co)
		{
			if (co.owner.destroyed || !co.routine.MoveNext()) return;
			WaitForSeconds w = co.routine.Current as WaitForSeconds;
			// Any other yield, a nested Coroutine included, resumes the next frame; Unity waits
			// for a nested coroutine to finish.
			waiting.Add(new KeyValuePair<Coroutine, float>(co, w == null ? Time.time : Time.time + w.seconds));
		}

		internal static void RunCoroutines()
		{
			List<KeyValuePair<Coroutine, float>> due = waiting.FindAll(p => p.Value <= Time.time);
			waiting.RemoveAll(p => p.Value <= Time.time);
			foreach (KeyValuePair<Coroutine, float> p in due) Resume(p.Key);
		}

		internal static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				if (go.activeSelf)
					foreach (Component c in go.components)
						if (c is MonoBehaviour && ((MonoBehaviour)c).enabled) list.Add((MonoBehaviour)c);
			return list;
		}
	}

	public static class Frames
	{
		// set by Debug.Break: the frames stop until the host resumes
		public static bool paused;

		public static void Run(int count, float deltaTime = 1f / 30f)
		{
			for (int i = 0; i < count && !paused; i++) Step(deltaTime);
		}

		public static void Step(float deltaTime)
		{
			Time.Advance(deltaTime);
			foreach (MonoBehaviour mb in Scene.Behaviours())
				if (!mb.started && !mb.destroyed) { mb.started = true; Scene.Send(mb, "Start"); }
			Each("Update");
			Scene.RunCoroutines();
			Each("LateUpdate");
			foreach (MonoBehaviour mb in Scene.Behaviours())
				if (!mb.destroyed && (object)mb.GetComponent<Camera>() != null)
					Scene.Send(mb, "OnRenderImage", new RenderTexture(), new RenderTexture());
			// Sent once a frame; Unity sends OnGUI at least twice a frame, for layout and for
			// repaint.
			Each("OnGUI");
		}

		static void Each(string message)
		{
			foreach (MonoBehaviour mb in Scene.Behaviours())
				if (!mb.destroyed) Scene.Send(mb, message);
		}

		// an empty scene and engine state, as at the start of the player
		public static void Reset()
		{
			Scene.Clear();
			paused = false;
			Time.Reset();
			Debug.logs.Clear();
			PlayerPrefs.Clear();
			GUI.labels.Clear();
			Graphics.blits.Clear();
			Graphics.drawnMeshes.Clear();
			Application.loadedLevelName = null;
			Application.loadedLevel = -1;
			Network.Reset();
			NetworkView.sent.Clear();
			UnityEditor.EditorUtility.dirty.Clear();
		}
	}
}
