// Stand-in for the Unity engine's runtime services: Time, Input, Screen, Debug, Application, scene
// loading, Resources, WWW (no network) and the Analytics namespace. Values come from the host through Engine.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		static float frameDelta;
		internal static bool inFixedStep;

		/// <summary>The frame's step times timeScale; in FixedUpdate, fixedDeltaTime, as in Unity.</summary>
		public static float deltaTime { get { return inFixedStep ? fixedDeltaTime : frameDelta; } }
		public static float unscaledDeltaTime { get; private set; }
		public static float fixedDeltaTime { get; set; } = Engine.Step;
		public static float time { get; private set; }
		public static float timeSinceLevelLoad { get; internal set; }
		public static float realtimeSinceStartup { get; private set; }
		public static int frameCount { get; private set; }
		public static float timeScale { get; set; } = 1f;

		internal static void Advance(float step)
		{
			frameDelta = step * timeScale;
			unscaledDeltaTime = step;
			time += frameDelta;
			timeSinceLevelLoad += frameDelta;
			realtimeSinceStartup += step;
			frameCount++;
		}

		internal static void Reset()
		{
			frameDelta = unscaledDeltaTime = time = timeSinceLevelLoad = realtimeSinceStartup = 0;
			frameCount = 0;
			timeScale = 1f;
			fixedDeltaTime = Engine.Step;
		}
	}

	public enum KeyCode { None, Escape, Menu }

	/// <summary>Keys and buttons as the host set them; "down" holds for the frame after a press.</summary>
	public static class Input
	{
		static readonly HashSet<string> held = new HashSet<string>();
		static readonly HashSet<string> pressedNow = new HashSet<string>();
		static readonly HashSet<string> pressedNext = new HashSet<string>();

		/// <summary>Not a Unity API: the host sets a key (KeyCode name) or button as held or released.</summary>
		public static void SetHeld(string name, bool down)
		{
			if (down && held.Add(name)) pressedNext.Add(name);
			if (!down) held.Remove(name);
		}

		internal static void BeginFrame()
		{
			pressedNow.Clear();
			pressedNow.UnionWith(pressedNext);
			pressedNext.Clear();
		}
		internal static void EndFrame()
		{
			pressedNow.Clear();
		}
		internal static void Reset()
		{
			held.Clear();
			pressedNext.Clear();
			EndFrame();
		}

		public static bool GetKeyDown(KeyCode key) { return pressedNow.Contains(key.ToString()); }
		public static bool GetButton(string name) { return held.Contains(name); }
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class Debug
	{
		static readonly List<string> lines = new List<string>();

		/// <summary>Not a Unity API: the host or a test may silence the standard output copy.</summary>
		public static bool Quiet;
		public static bool isDebugBuild { get { return false; } }

		/// <summary>Not a Unity API: the last log lines, for tests.</summary>
		public static string[] Lines()
		{
			lock (lines) return lines.ToArray();
		}
		public static void ClearLines()
		{
			lock (lines) lines.Clear();
		}

		static void Write(string level, object message)
		{
			string line = level + (message == null ? "Null" : message.ToString());
			lock (lines)
			{
				lines.Add(line);
				if (lines.Count > 5000) lines.RemoveRange(0, 1000);
			}
			if (!Quiet) Console.WriteLine(line);
		}

		public static void Log(object message) { Write("", message); }
		public static void LogWarning(object message) { Write("Warning: ", message); }
		public static void LogError(object message) { Write("Error: ", message); }
	}

	public static class Application
	{
		/// <summary>The data folder: $GAME_DATA_PATH, or a folder under the system's temp folder; made on first use.</summary>
		public static string persistentDataPath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("GAME_DATA_PATH");
				if (string.IsNullOrEmpty(path)) path = Path.Combine(Path.GetTempPath(), "game-data");
				Directory.CreateDirectory(path);
				return path;
			}
		}
		public static bool isEditor { get { return false; } }
		public static int targetFrameRate { get; set; }
		public static int loadedLevel { get { return Engine.LoadedLevel; } }
		/// <summary>Not a Unity API: the last address OpenURL was asked to open.</summary>
		public static string LastOpenedURL { get; private set; }

		public static void LoadLevel(int index) { Engine.RequestLoad(index); }
		public static AsyncOperation LoadLevelAsync(int index) { return Engine.RequestLoad(index); }
		public static void Quit()
		{
			Debug.Log("Application.Quit");
			Engine.QuitRequested = true;
		}
		public static void OpenURL(string url)
		{
			LastOpenedURL = url;
			Debug.Log("Application.OpenURL " + url);
		}
		public static void ExternalCall(string functionName, params object[] args) { Debug.Log("Application.ExternalCall " + functionName); }
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	public static class Resources
	{
		/// <summary>A file named path, or path plus any extension, in the Resources folder beside the game's assembly.</summary>
		public static Object Load(string path)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
			string dir = Path.Combine(folder, Path.GetDirectoryName(path) ?? "");
			if (!Directory.Exists(dir)) return null;
			string file = Path.Combine(folder, path);
			if (!File.Exists(file))
			{
				string[] matches = Directory.GetFiles(dir, Path.GetFileName(path) + ".*");
				if (matches.Length == 0) return null;
				file = matches[0];
			}
			return new TextAsset { name = Path.GetFileNameWithoutExtension(file), text = File.ReadAllText(file) };
		}
	}

	public class UnityException : Exception
	{
		public UnityException() { }
		public UnityException(string message) : base(message) { }
	}

	/// <summary>No network here: every request finishes at once with an error.</summary>
	public class WWW
	{
		public WWW(string url) { this.url = url; }
		public string url { get; private set; }
		public bool isDone { get { return true; } }
		public string error { get { return "No network in this build"; } }
		public string text { get { return ""; } }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute { public RequireComponent(Type type) { } }
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		public static Scene GetActiveScene()
		{
			return new Scene { name = Engine.SceneNames[Engine.LoadedLevel] };
		}
		public static void LoadScene(string sceneName) { Engine.RequestLoad(Engine.SceneIndex(sceneName)); }
	}
}

namespace UnityEngine.Analytics
{
	/// <summary>The Analytics namespace is imported by some scripts; none of its types are used.</summary>
	internal static class Unused { }
}
