// Stand-in for the Unity engine's player loop: scenes, assets, life cycle, frames, coroutines, Invoke, messages, destroy and Instantiate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object wait;
		internal int frame;
		internal double until;
		internal bool done;
	}

	/// <summary>The host's side of the engine: what the Player and the tests drive.</summary>
	public static class EngineHost
	{
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<string, Func<GameObject>> resources = new Dictionary<string, Func<GameObject>>();
		static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> toStart = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<(MonoBehaviour owner, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
		static readonly List<(Action action, double due)> timers = new List<(Action, double)>();
		static readonly List<(Object obj, double due)> destroys = new List<(Object, double)>();
		static readonly Dictionary<(Type, string), MethodInfo[]> methodCache = new Dictionary<(Type, string), MethodInfo[]>();
		static int assetDepth, frame;
		static List<GameObject> sceneBuild;
		static string pendingScene;
		static double fixedAccumulator;

		public static readonly HashSet<string> ArtPaths = new HashSet<string>();
		public static readonly List<string> Sounds = new List<string>();
		public static readonly List<string> Urls = new List<string>();
		public static readonly List<string> Log = new List<string>();
		public static string SceneName { get; private set; } = "";
		/// <summary>Live scene objects (not assets), in creation order.</summary>
		public static List<GameObject> Objects => Live().ToList();
		/// <summary>The PlayerPrefs now held, by key (int or string values).</summary>
		public static IReadOnlyDictionary<string, object> Prefs => PlayerPrefs.values;

		public static void RegisterScene(string name, Action build) => scenes[name] = build;
		public static void RegisterResource(string path, Func<GameObject> build) => resources[path] = build;
		public static GameObject Asset(string path) =>
			Resources.Load(path) as GameObject ?? throw new ArgumentException("no resource registered at " + path);

		public static void Reset()
		{
			DropAll();
			toStart.Clear(); coroutines.Clear(); invokes.Clear(); timers.Clear(); destroys.Clear();
			cache.Clear(); Sounds.Clear(); Urls.Clear(); Log.Clear();
			pendingScene = null; sceneBuild = null; assetDepth = 0; frame = 0; fixedAccumulator = 0; SceneName = "";
			Time.Reset(); Input.Reset(); Physics2D.Reset(); Random.Reset();
			AudioListener.volume = 1f; Screen.orientation = ScreenOrientation.Portrait; Application.targetFrameRate = -1;
			Advertisements.Advertisement.Reset(); Prime31.IAP.Reset(); KTGameCenter.Reset();
			PlayerPrefs.Load();
		}

		/// <summary>Replaces the current scene at once with the registered one and wakes it.</summary>
		public static void LoadScene(string name)
		{
			if (!scenes.TryGetValue(name, out var build)) throw new ArgumentException("no scene registered as " + name);
			foreach (var go in Live().Where(g => g.transform.parentT == null && !g.persistent).ToList()) Kill(go, true);
			objects.RemoveAll(g => g.destroyed);
			toStart.RemoveAll(m => m.destroyed); coroutines.RemoveAll(c => c.owner.destroyed);
			invokes.RemoveAll(i => i.owner.destroyed); destroys.RemoveAll(d => d.obj.destroyed);
			SceneName = name;
			sceneBuild = new List<GameObject>();
			List<GameObject> built;
			try { build(); }
			finally { built = sceneBuild; sceneBuild = null; }
			Awaken(built);
		}

		internal static void RequestScene(string name)
		{
			if (scenes.ContainsKey(name)) pendingScene = name;
			else Error("Scene '" + name + "' couldn't be loaded because it has not been registered");
		}

		/// <summary>One frame: fixed steps, Update, due coroutines and Invokes, then end-of-frame destroys.</summary>
		public static void Frame()
		{
			frame++;
			Input.BeginFrame();
			float dt = Time.deltaTime;
			Time.now += dt;
			RunStarts();
			fixedAccumulator += dt;
			while (fixedAccumulator >= Time.fixedDeltaTime - 1e-7)
			{
				fixedAccumulator -= Time.fixedDeltaTime;
				// Only Physics2D is stepped on each fixed step: unlike Unity, which also calls
				// FixedUpdate on every behaviour at each step, this stub calls no FixedUpdate at
				// all.
				Physics2D.Step(Time.fixedDeltaTime);
			}
			RunStarts();
			// Update is the only per-frame call this stub makes to behaviours: unlike Unity, it
			// never sends LateUpdate after the Update pass.
			foreach (var mb in Behaviours().ToList())
				if (!mb.destroyed && mb.started && mb.enabledField && mb.go.activeInHierarchy) Call(mb, "Update", false, null);
			foreach (var co in coroutines.ToList())
			{
				if (co.done) continue;
				if (co.owner.destroyed) { co.done = true; continue; }
				if (Ready(co)) Step(co);
			}
			coroutines.RemoveAll(c => c.done);
			foreach (var inv in invokes.Where(i => i.due <= Time.now + 1e-6).ToList())
			{
				invokes.Remove(inv);
				if (!inv.owner.destroyed) Call(inv.owner, inv.method, false, null);
			}
			foreach (var t in timers.Where(t => t.due <= Time.now + 1e-6).ToList())
			{
				timers.Remove(t);
				try { t.action(); }
				catch (Exception e) { LogException(e); }
			}
			foreach (var d in destroys.Where(d => d.due <= Time.now + 1e-6).ToList()) { destroys.Remove(d); Kill(d.obj, true); }
			objects.RemoveAll(g => g.destroyed);
			Input.EndFrame();
			if (pendingScene != null) { var s = pendingScene; pendingScene = null; LoadScene(s); }
		}

		public static void Shutdown() => PlayerPrefs.Save();

		// ---- objects and assets ----

		static void DropAll()
		{
			foreach (var go in objects)
			{
				go.destroyed = true;
				foreach (var c in go.components) c.destroyed = true;
			}
			objects.Clear();
		}

		internal static IEnumerable<GameObject> Live() => objects.Where(g => !g.destroyed);
		static IEnumerable<MonoBehaviour> Behaviours() => Live().SelectMany(g => g.components.OfType<MonoBehaviour>());

		internal static void Register(GameObject go)
		{
			if (assetDepth > 0) { go.isAsset = true; return; }
			objects.Add(go);
			sceneBuild?.Add(go);
		}

		internal static Object LoadResource(string path)
		{
			if (cache.TryGetValue(path, out var o)) return o;
			if (resources.TryGetValue(path, out var build))
			{
				assetDepth++;
				try { o = build(); }
				finally { assetDepth--; }
			}
			else if (ArtPaths.Contains(path)) o = new Texture2D(path);
			else return null;
			cache[path] = o;
			return o;
		}

		internal static Component CreateComponent(GameObject go, Type type)
		{
			var c = (Component)Activator.CreateInstance(type, true);
			c.go = go;
			go.components.Add(c);
			return c;
		}

		internal static Component AddComponent(GameObject go, Type type)
		{
			var c = CreateComponent(go, type);
			if (!go.isAsset && sceneBuild == null) Awaken(new[] { go });
			return c;
		}

		/// <summary>Awake then OnEnable for each behaviour of the active objects given; Start comes before its first Update.</summary>
		static void Awaken(IEnumerable<GameObject> gos)
		{
			foreach (var mb in gos.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList())
			{
				if (mb.destroyed || !mb.go.activeInHierarchy) continue;
				if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake", false, null); }
				if (mb.enabledField && !mb.live && !mb.destroyed) { mb.live = true; Call(mb, "OnEnable", false, null); }
				if (!mb.started && !toStart.Contains(mb)) toStart.Add(mb);
			}
		}

		internal static void EnabledChanged(Behaviour b)
		{
			if (!(b is MonoBehaviour mb) || !mb.awoken || mb.destroyed || !mb.go.activeInHierarchy) return;
			if (mb.enabledField && !mb.live)
			{
				mb.live = true;
				Call(mb, "OnEnable", false, null);
				if (!mb.started && !toStart.Contains(mb)) toStart.Add(mb);
			}
			else if (!mb.enabledField && mb.live) { mb.live = false; Call(mb, "OnDisable", false, null); }
		}

		static void RunStarts()
		{
			foreach (var mb in toStart.ToList())
			{
				if (mb.destroyed) { toStart.Remove(mb); continue; }
				if (!mb.enabledField || !mb.go.activeInHierarchy) continue;
				toStart.Remove(mb);
				mb.started = true;
				Call(mb, "Start", false, null);
			}
		}

		internal static void ScheduleDestroy(Object obj, float t)
		{
			if (ReferenceEquals(obj, null) || obj.destroyed) return;
			destroys.Add((obj, Time.now + t));
		}

		/// <summary>Destroys an object now: its hierarchy gets OnDisable and OnDestroy, then is gone.</summary>
		static void Kill(Object obj, bool messages)
		{
			// Destroying a Transform component does nothing here and logs nothing, unlike Unity,
			// which logs an error and keeps the Transform.
			if (obj.destroyed) return;
			if (obj is GameObject go)
			{
				if (go.isAsset) { Error("Destroying assets is not permitted to avoid data loss."); return; }
				var all = go.Hierarchy().ToList();
				var mbs = all.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
				if (messages)
				{
					foreach (var mb in mbs.Where(m => m.live)) { mb.live = false; Call(mb, "OnDisable", false, null); }
					foreach (var mb in mbs.Where(m => m.awoken)) Call(mb, "OnDestroy", false, null);
				}
				foreach (var g in all)
				{
					g.destroyed = true;
					foreach (var c in g.components) c.destroyed = true;
				}
				go.transform.parentT?.children.Remove(go.transform);
				go.transform.parentT = null;
			}
			else if (obj is Component c && !(c is Transform))
			{
				if (messages && c is MonoBehaviour mb)
				{
					if (mb.live) { mb.live = false; Call(mb, "OnDisable", false, null); }
					if (mb.awoken) Call(mb, "OnDestroy", false, null);
				}
				c.destroyed = true;
				c.go.components.Remove(c);
			}
			else if (!(obj is Component)) obj.destroyed = true;
		}

		/// <summary>Deep copy of the object's hierarchy: fresh components, serialized fields copied, references inside remapped.</summary>
		internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			if (ReferenceEquals(original, null) || original.destroyed) throw new ArgumentException("The Object you want to instantiate is null.");
			var srcRoot = original as GameObject ?? (original as Component)?.go ?? throw new ArgumentException("cannot instantiate " + original.GetType().Name);
			var map = new Dictionary<Object, Object>();
			var pairs = new List<(Component src, Component dst)>();
			var root = CloneTree(srcRoot, null, map, pairs);
			foreach (var (src, dst) in pairs) CopyFields(src, dst, map);
			root.name = srcRoot.name + "(Clone)";
			if (position.HasValue) root.transform.position = position.Value;
			if (rotation.HasValue) root.transform.rotation = rotation.Value;
			if (!root.isAsset && sceneBuild == null) Awaken(root.Hierarchy().ToList());
			return original is GameObject ? root : map[original];
		}

		static GameObject CloneTree(GameObject src, GameObject parent, Dictionary<Object, Object> map, List<(Component, Component)> pairs)
		{
			var dst = new GameObject(src.name) { tag = src.tag, layer = src.layer };
			dst.activeField = src.activeField;
			dst.transform.pos = src.transform.pos;
			dst.transform.rotation = src.transform.rotation;
			dst.transform.localScale = src.transform.localScale;
			if (parent != null) dst.transform.SetParent(parent.transform);
			map[src] = dst;
			map[src.transform] = dst.transform;
			foreach (var c in src.components.Where(c => !(c is Transform) && !c.destroyed))
			{
				var n = CreateComponent(dst, c.GetType());
				map[c] = n;
				pairs.Add((c, n));
			}
			foreach (var child in src.transform.children.ToList()) CloneTree(child.go, dst, map, pairs);
			return dst;
		}

		static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
		{
			for (var t = src.GetType(); t != null && t != typeof(Object); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				{
					if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute)) || !(f.IsPublic || f.IsDefined(typeof(SerializeField), true))) continue;
					if (Serialized(f.FieldType)) f.SetValue(dst, Remap(f.GetValue(src), map));
				}
			if (src is Behaviour b) ((Behaviour)dst).enabledField = b.enabledField;
			if (src is UI.Button sb) ((UI.Button)dst).onClick.CopyFrom(sb.onClick, map);
		}

		/// <summary>
		/// Fields whose type is a custom serializable class or struct are not copied here, so a
		/// clone keeps that field's constructor value, unlike Unity, which copies such fields when
		/// it instantiates.
		/// </summary>
		static bool Serialized(Type t) =>
			t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(Vector2) || t == typeof(Vector3) || t == typeof(Color)
			|| t == typeof(Quaternion) || t == typeof(Rect) || typeof(Object).IsAssignableFrom(t)
			|| (t.IsArray && Serialized(t.GetElementType()))
			|| (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) && Serialized(t.GetGenericArguments()[0]));

		static object Remap(object v, Dictionary<Object, Object> map)
		{
			if (v is Object o) return map.TryGetValue(o, out var m) ? m : o;
			if (v is System.Array a)
			{
				var copy = System.Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) copy.SetValue(Remap(a.GetValue(i), map), i);
				return copy;
			}
			if (v is IList list && v.GetType().IsGenericType)
			{
				var copy = (IList)Activator.CreateInstance(v.GetType());
				foreach (var e in list) copy.Add(Remap(e, map));
				return copy;
			}
			return v;
		}

		// ---- coroutines, Invoke, timers ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null) throw new NullReferenceException("routine is null");
			var co = new Coroutine { owner = owner, routine = routine };
			if (!owner.go.activeInHierarchy)
			{
				Error("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				co.done = true;
				return co;
			}
			coroutines.Add(co);
			Step(co);
			return co;
		}

		static bool Ready(Coroutine co)
		{
			if (co.frame >= frame) return false;
			if (co.wait is WaitForSeconds) return Time.now + 1e-6 >= co.until;
			if (co.wait is Coroutine other) return other.done;
			return true;
		}

		static void Step(Coroutine co)
		{
			bool more;
			try { more = co.routine.MoveNext(); }
			catch (Exception e) { LogException(e); more = false; }
			if (!more) { co.done = true; return; }
			co.frame = frame;
			co.wait = co.routine.Current;
			if (co.wait is WaitForSeconds w) co.until = Time.now + w.seconds;
			else if (co.wait is IEnumerator nested) co.wait = StartCoroutine(co.owner, nested);
		}

		internal static void AddInvoke(MonoBehaviour owner, string method, float time) => invokes.Add((owner, method, Time.now + time));
		/// <summary>Runs an action after the given game time (used by the outside services' stand-ins).</summary>
		internal static void Later(float seconds, Action action) => timers.Add((action, Time.now + seconds));

		// ---- messages ----

		internal static void Message(GameObject go, string name, bool hasArg, object arg)
		{
			int n = 0;
			foreach (var g in go.Hierarchy().ToList())
			{
				if (g.destroyed || !g.activeInHierarchy) continue;
				foreach (var mb in g.components.OfType<MonoBehaviour>().ToList()) n += Call(mb, name, hasArg, arg);
			}
			if (n == 0) Error("BroadcastMessage " + name + " has no receiver!");
		}

		/// <summary>Calls the behaviour's method of that name (any access, most derived class first); an IEnumerator result runs as a coroutine.</summary>
		internal static int Call(MonoBehaviour mb, string name, bool hasArg, object arg)
		{
			if (mb.destroyed) return 0;
			var methods = Methods(mb.GetType(), name);
			if (methods.Length == 0) return 0;
			var m = methods.FirstOrDefault(x => x.GetParameters().Length == (hasArg ? 1 : 0)) ?? methods[0];
			var ps = m.GetParameters();
			object[] args = ps.Length == 0 ? null
				: new[] { hasArg ? arg : (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
			try
			{
				if (m.Invoke(mb, args) is IEnumerator routine) StartCoroutine(mb, routine);
			}
			catch (TargetInvocationException e) { LogException(e.InnerException ?? e); }
			catch (ArgumentException e) { LogException(e); }
			return 1;
		}

		static MethodInfo[] Methods(Type type, string name)
		{
			if (methodCache.TryGetValue((type, name), out var found)) return found;
			found = new MethodInfo[0];
			for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				found = t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.Where(m => m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition).ToArray();
				if (found.Length > 0) break;
			}
			return methodCache[(type, name)] = found;
		}

		// ---- log ----

		internal static void Write(string line)
		{
			Console.Error.WriteLine(line);
			Log.Add(line);
		}
		internal static void Error(string line) => Write("Error: " + line);
		static void LogException(Exception e)
		{
			var where = (e.StackTrace ?? "").Split('\n').FirstOrDefault()?.Trim();
			Write(e.GetType().Name + ": " + e.Message + " " + where);
		}
	}
}
