// Not a Unity API: the stand-in's runtime that the host drives in place of the engine. It keeps the
// scene's objects, loads scenes through the host's builder, runs frames at a fixed step (destroys and
// a scene load asked for between frames, Start, FixedUpdate, Update, Invoke, coroutines, LateUpdate,
// end-of-frame destroys), delivers messages by name and copies objects for Instantiate. A contact the
// host reports first runs the Start of every script not yet started, as the engine's order has it.
// No physics, drawing or sound output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>The fixed frame step of the host, in seconds.</summary>
		public const float Step = 1f / 60f;

		/// <summary>Set by the host: builds the scene with the given build index.</summary>
		public static Action<int> BuildScene;
		/// <summary>Set by the host: the scene names by build index.</summary>
		public static string[] SceneNames = new string[0];
		public static int LoadedLevel { get; private set; }
		/// <summary>Set by Application.Quit.</summary>
		public static bool QuitRequested { get; internal set; }
		/// <summary>Exceptions thrown by scripts during lifecycle calls and messages (logged, as the engine does).</summary>
		public static readonly List<Exception> Exceptions = new List<Exception>();

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<GameObject> created = new List<GameObject>();
		static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Object> destroyQueue = new List<Object>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static readonly List<AsyncOperation> pendingLoads = new List<AsyncOperation>();
		static bool loading;
		static int suppress;
		static float fixedTime;

		class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public float due;
		}

		internal static List<GameObject> Objects() { return objects; }

		internal static void Register(GameObject go)
		{
			objects.Add(go);
			if (loading) created.Add(go);
		}

		/// <summary>Destroys every object, kept ones included, and clears time, input and queues.</summary>
		public static void Reset()
		{
			foreach (GameObject go in new List<GameObject>(objects))
				if (go.transform.parent == null) DestroyNow(go);
			objects.Clear();
			invokes.Clear();
			coroutines.Clear();
			destroyQueue.Clear();
			pendingLoads.Clear();
			Exceptions.Clear();
			fixedTime = 0;
			QuitRequested = false;
			Time.Reset();
			Input.Reset();
		}

		/// <summary>Destroys the objects not kept by DontDestroyOnLoad, builds the scene, wakes it, then runs the destroys its Awake calls asked for.</summary>
		public static void LoadScene(int index)
		{
			foreach (GameObject go in new List<GameObject>(objects))
				if (go && go.transform.parent == null && !go.keepOnLoad) DestroyNow(go);
			destroyQueue.RemoveAll(obj => !obj);
			LoadedLevel = index;
			Time.timeSinceLevelLoad = 0;
			created.Clear();
			loading = true;
			try
			{
				if (BuildScene != null) BuildScene(index);
			}
			finally
			{
				loading = false;
			}
			// Every object made by the load is in the list, children too, so each wakes its own scripts.
			foreach (GameObject go in created.ToArray())
				RefreshOwn(go);
			created.Clear();
			RunDestroys();
		}

		internal static int SceneIndex(string sceneName)
		{
			int index = Array.IndexOf(SceneNames, sceneName);
			// A scene name that is not in SceneNames throws here. Unity logs an error in that case
			// and loads nothing.
			if (index < 0) throw new ArgumentException("Scene '" + sceneName + "' is not in the build");
			return index;
		}

		/// <summary>Application.LoadLevel and SceneManager.LoadScene load at the start of the next frame.</summary>
		internal static AsyncOperation RequestLoad(int index)
		{
			AsyncOperation op = new AsyncOperation(index);
			pendingLoads.Add(op);
			return op;
		}

		public static void RunFrames(int count)
		{
			for (int i = 0; i < count; i++) Frame();
		}

		static void Frame()
		{
			RunDestroys();
			if (pendingLoads.Count > 0)
			{
				AsyncOperation op = pendingLoads[pendingLoads.Count - 1];
				pendingLoads.Clear();
				LoadScene(op.level);
				op.Finish();
			}
			Input.BeginFrame();
			// Every frame advances time by the same Step. In Unity the frame time follows the
			// clock and varies from frame to frame.
			Time.Advance(Step);
			StartPass();
			fixedTime += Step * Time.timeScale;
			while (fixedTime >= Time.fixedDeltaTime)
			{
				fixedTime -= Time.fixedDeltaTime;
				Time.inFixedStep = true;
				Phase("FixedUpdate");
				Time.inFixedStep = false;
			}
			StartPass();
			Phase("Update");
			RunInvokes();
			ResumeCoroutines();
			Phase("LateUpdate");
			Render();
			// Objects passed to Destroy during the frame are removed only here, after Render, so
			// their OnGUI and OnRenderImage still run. Unity destroys them after the update loop
			// and before rendering.
			RunDestroys();
			Input.EndFrame();
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in objects)
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components)
					if (c is MonoBehaviour mb && mb.live) list.Add(mb);
			}
			return list;
		}

		static void StartPass()
		{
			foreach (MonoBehaviour mb in Live())
			{
				if (mb.started || !mb.live) continue;
				mb.started = true;
				object result = Call(mb, "Start");
				if (result is IEnumerator routine) StartCoroutine(mb, routine);
			}
		}

		static void Phase(string method)
		{
			foreach (MonoBehaviour mb in Live())
				if (mb.started && mb.live && mb.gameObject.activeInHierarchy) Call(mb, method);
		}

		/// <summary>The renderer's calls: OnGUI on every live script, OnRenderImage on those of enabled cameras. Nothing is drawn.</summary>
		static void Render()
		{
			// OnGUI runs once per frame here. Unity calls it several times a frame, once for each
			// GUI event such as layout and repaint.
			Phase("OnGUI");
			foreach (MonoBehaviour mb in Live())
			{
				Camera camera = mb.GetComponent<Camera>();
				if (!mb.started || camera == null || !camera.enabled) continue;
				MethodInfo m = mb.GetType().GetMethod("OnRenderImage", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				// The source and destination textures are both passed as null. Unity passes the
				// rendered image as the source.
				if (m != null) Invoke(mb, m, new object[] { null, null });
			}
		}

		// ---- lifecycle ----

		/// <summary>Runs Awake, OnEnable or OnDisable as the behaviour's active and enabled state requires.</summary>
		internal static void Refresh(MonoBehaviour mb)
		{
			if (loading || suppress > 0 || mb.destroyed) return;
			if (mb.gameObject.activeInHierarchy && !mb.awoken)
			{
				mb.awoken = true;
				Call(mb, "Awake");
				if (mb.destroyed) return;
			}
			bool active = mb.gameObject.activeInHierarchy;
			bool shouldLive = active && mb.awoken && mb.enabledField;
			if (shouldLive && !mb.live)
			{
				mb.live = true;
				Call(mb, "OnEnable");
			}
			else if (!shouldLive && mb.live)
			{
				mb.live = false;
				Call(mb, "OnDisable");
			}
			if (!active) StopCoroutines(mb);
		}

		internal static void HierarchyChanged(GameObject go)
		{
			if (loading || suppress > 0) return;
			RefreshAll(go);
		}

		static void RefreshAll(GameObject go)
		{
			RefreshOwn(go);
			foreach (Transform child in go.transform.Children())
				RefreshAll(child.gameObject);
		}

		static void RefreshOwn(GameObject go)
		{
			if (!go) return;
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour mb) Refresh(mb);
		}

		// ---- messages ----

		static MethodInfo FindMethod(Type type, string name, object value)
		{
			string key = type.FullName + ":" + name + ":" + (value == null ? "" : value.GetType().FullName);
			if (methods.TryGetValue(key, out MethodInfo cached)) return cached;
			MethodInfo found = null;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
			{
				MethodInfo noArgs = null, oneArg = null;
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != name) continue;
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length == 0) noArgs = m;
					else if (ps.Length == 1 && (value == null ? !ps[0].ParameterType.IsValueType || ps[0].HasDefaultValue : ps[0].ParameterType.IsInstanceOfType(value)))
						oneArg = m;
				}
				found = value != null ? oneArg ?? noArgs : noArgs ?? oneArg;
			}
			methods[key] = found;
			return found;
		}

		static object Invoke(MonoBehaviour target, MethodInfo m, object value)
		{
			try
			{
				ParameterInfo[] ps = m.GetParameters();
				object[] args = ps.Length == 0 ? null : value as object[] ?? new object[] { value ?? (ps[0].HasDefaultValue ? ps[0].DefaultValue : null) };
				return m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				ReportException(e.InnerException);
				return null;
			}
		}

		internal static object Call(MonoBehaviour target, string method)
		{
			MethodInfo m = FindMethod(target.GetType(), method, null);
			return m == null || m.GetParameters().Length > 0 ? null : Invoke(target, m, null);
		}

		internal static object CallReturning(MonoBehaviour target, string method)
		{
			MethodInfo m = FindMethod(target.GetType(), method, null);
			return m == null ? null : Invoke(target, m, null);
		}

		/// <summary>Calls the named method on every script of the object, disabled ones too, as SendMessage does.</summary>
		internal static bool Deliver(GameObject go, string method, object value)
		{
			bool any = false;
			foreach (Component c in go.components.ToArray())
			{
				if (!(c is MonoBehaviour mb) || mb.destroyed) continue;
				MethodInfo m = FindMethod(mb.GetType(), method, value);
				if (m == null) continue;
				any = true;
				Invoke(mb, m, value);
			}
			return any;
		}

		internal static void ReportException(Exception e)
		{
			lock (Exceptions) Exceptions.Add(e);
			Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}

		/// <summary>The host's part of the physics: other's collider enters, stays in or leaves receiver's trigger.</summary>
		public static void Trigger(GameObject receiver, string message, GameObject other)
		{
			StartPass();
			receiver.SendMessage(message, other.GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
		}

		/// <summary>The host's part of the physics: receiver's body touches other's collider.</summary>
		public static void Collide(GameObject receiver, string message, GameObject other)
		{
			StartPass();
			// The Collision carries only the other collider. Unity's Collision also reports
			// contact points, relative velocity and the other body.
			receiver.SendMessage(message, new Collision(other.GetComponent<Collider>()), SendMessageOptions.DontRequireReceiver);
		}

		// ---- Invoke ----

		internal static void AddInvoke(MonoBehaviour owner, string method, float delay)
		{
			invokes.Add(new Invocation { owner = owner, method = method, due = Time.time + delay });
		}

		internal static void CancelInvokes(MonoBehaviour owner)
		{
			invokes.RemoveAll(i => i.owner == owner);
		}

		static void RunInvokes()
		{
			foreach (Invocation inv in invokes.ToArray())
			{
				if (!inv.owner) { invokes.Remove(inv); continue; }
				if (Time.time < inv.due) continue;
				invokes.Remove(inv);
				CallReturning(inv.owner, inv.method);
			}
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine(owner, routine);
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				co.done = true;
				return co;
			}
			Advance(co);
			if (!co.done) coroutines.Add(co);
			return co;
		}

		static void Advance(Coroutine co)
		{
			co.steppedFrame = Time.frameCount;
			while (true)
			{
				IEnumerator top = co.stack.Peek();
				bool moved;
				try
				{
					moved = top.MoveNext();
				}
				catch (Exception e)
				{
					ReportException(e);
					co.done = true;
					return;
				}
				if (!moved)
				{
					co.stack.Pop();
					if (co.stack.Count == 0)
					{
						co.done = true;
						return;
					}
					continue;
				}
				object yielded = top.Current;
				if (yielded is IEnumerator nested)
				{
					co.stack.Push(nested);
					continue;
				}
				co.waiting = yielded;
				if (yielded is WaitForSeconds wait) co.resumeAt = Time.time + wait.seconds;
				return;
			}
		}

		static bool Ready(Coroutine co)
		{
			object wait = co.waiting;
			if (co.steppedFrame == Time.frameCount) return false;
			if (wait is WaitForSeconds) return Time.time >= co.resumeAt;
			if (wait is Coroutine other) return other.done;
			if (wait is AsyncOperation op) return op.isDone;
			// Every other yielded value, whatever its type, resumes in the next frame's coroutine
			// pass after Update. Unity resumes some instructions, such as WaitForFixedUpdate and
			// WaitForEndOfFrame, at other points of the frame.
			return true;
		}

		static void ResumeCoroutines()
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done) continue;
				if (!co.owner || !co.owner.gameObject.activeInHierarchy) { co.done = true; continue; }
				if (Ready(co)) Advance(co);
			}
			coroutines.RemoveAll(c => c.done);
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			foreach (Coroutine co in coroutines)
				if (co.owner == owner) co.done = true;
		}

		// ---- destroy ----

		internal static void QueueDestroy(Object obj)
		{
			if (obj) destroyQueue.Add(obj);
		}

		static void RunDestroys()
		{
			foreach (Object obj in destroyQueue.ToArray())
			{
				destroyQueue.Remove(obj);
				DestroyNow(obj);
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (!obj) return;
			if (obj is GameObject go)
			{
				foreach (Transform child in go.transform.Children()) DestroyNow(child.gameObject);
				foreach (Component c in go.components.ToArray()) DestroyComponent(c);
				go.destroyed = true;
				go.transform.DetachForDestroy();
				objects.Remove(go);
			}
			else if (obj is Component c && !(c is Transform))
			{
				DestroyComponent(c);
				c.gameObject.components.Remove(c);
			}
			else obj.destroyed = true;
		}

		static void DestroyComponent(Component c)
		{
			if (c is MonoBehaviour mb)
			{
				if (mb.live)
				{
					mb.live = false;
					Call(mb, "OnDisable");
				}
				if (mb.awoken) Call(mb, "OnDestroy");
				StopCoroutines(mb);
				CancelInvokes(mb);
			}
			c.OnDetached();
			c.destroyed = true;
		}

		// ---- Instantiate ----

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy;
			suppress++;
			try
			{
				copy = CopyTree(source, null, map);
				foreach (KeyValuePair<Object, Object> pair in map)
					if (pair.Key is Component from && !(from is Transform))
						CopyFields(from, (Component)pair.Value, map);
			}
			finally
			{
				suppress--;
			}
			copy.name = source.name + "(Clone)";
			copy.transform.position = position ?? source.transform.position;
			copy.transform.rotation = rotation ?? source.transform.rotation;
			RefreshAll(copy);
			return map[original];
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.layer = source.layer;
			copy.activeSelfField = source.activeSelfField;
			map[source] = copy;
			map[source.transform] = copy.transform;
			if (parent != null) copy.transform.SetParent(parent, false);
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				Component made = (Component)Activator.CreateInstance(c.GetType(), true);
				made.Attach(copy);
				if (c is Behaviour b) ((Behaviour)made).enabledField = b.enabledField;
				map[c] = made;
			}
			foreach (Transform child in source.transform.Children())
				CopyTree(child.gameObject, copy.transform, map);
			return copy;
		}

		static readonly Assembly standIns = typeof(Engine).Assembly;

		static bool Serialized(FieldInfo f)
		{
			if (f.IsStatic || f.IsNotSerialized || f.IsLiteral || f.IsInitOnly) return false;
			if (typeof(Delegate).IsAssignableFrom(f.FieldType)) return false;
			return f.IsPublic || f.IsDefined(typeof(SerializeField), true) || f.DeclaringType.Assembly == standIns;
		}

		static void CopyFields(object from, object to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (Serialized(f)) f.SetValue(to, Remap(f.GetValue(from), map));
		}

		/// <summary>References into the copied tree point into the copy; lists, arrays and serializable objects are copied.</summary>
		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value == null || value is string || value.GetType().IsValueType) return value;
			if (value is Object obj) return map.TryGetValue(obj, out Object mapped) ? mapped : obj;
			if (value is Array array)
			{
				Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++) copy.SetValue(Remap(array.GetValue(i), map), i);
				return copy;
			}
			Type type = value.GetType();
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList list = (IList)Activator.CreateInstance(type);
				foreach (object item in (IList)value) list.Add(Remap(item, map));
				return list;
			}
			if (type.IsSerializable)
			{
				object copy = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(value, null);
				CopyFields(value, copy, map);
				return copy;
			}
			return value;
		}
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object waiting;
		internal float resumeAt;
		internal int steppedFrame;
		internal bool done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			stack.Push(routine);
		}
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation : YieldInstruction
	{
		internal readonly int level;
		internal AsyncOperation(int level) { this.level = level; }
		public bool isDone { get; private set; }
		public float progress { get; private set; }
		internal void Finish()
		{
			// progress goes straight from 0 to 1 when the load runs at the start of a frame. Unity
			// can report values in between while a load is under way.
			progress = 1f;
			isDone = true;
		}
	}
}
