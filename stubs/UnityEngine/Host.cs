// Host is not a Unity name: it is the host's frame loop, standing in for the Unity engine's player loop
// (frames, life cycle, coroutines, end-of-frame destruction, cloning, blank placeholders) and its registries.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public const float Step = 1f / 60f;
		public static bool quitRequested;
		public static int frameCount { get; private set; }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Object> pendingDestroy = new List<Object>();
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> keysPressed = new HashSet<KeyCode>();
		internal static TouchScreenKeyboard keyboard;
		static readonly MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		// One frame: time, Start, Update (creation order), coroutines, then end-of-frame destruction.
		public static void Frame()
		{
			// Only Update runs each frame; no step of this loop calls FixedUpdate, LateUpdate,
			// OnEnable or OnDisable, which Unity also calls.
			frameCount++;
			Time.elapsed += Time.deltaTime;
			keysDown.Clear();
			keysDown.UnionWith(keysPressed);
			keysPressed.Clear();
			StartPending();
			foreach (var b in behaviours.ToArray()) if (b.started && Live(b)) Call(b, "Update");
			foreach (var c in coroutines.ToArray())
			{
				if (c.done) continue;
				if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { c.done = true; continue; }
				// Any yield but WaitForSeconds or a nested coroutine, WaitForEndOfFrame and
				// WaitForFixedUpdate included, resumes on the next frame; Unity resumes
				// WaitForEndOfFrame later in the same frame.
				if (c.frame == frameCount || !c.ready) continue;
				c.frame = frameCount;
				c.Step();
			}
			coroutines.RemoveAll(c => c.done);
			DestroyPending();
			keysDown.Clear();
		}

		// Start runs once, before the component's first Update or the first message the host delivers to the game after it woke.
		public static void StartPending()
		{
			foreach (var b in behaviours.ToArray())
				if (b.awoken && !b.started && Live(b))
				{
					b.started = true;
					if (Call(b, "Start") is IEnumerator e) b.StartCoroutine(e);
				}
		}

		// Frames for that many seconds at 1/60 s each (at least one), whatever Time.timeScale is.
		public static void Run(float seconds)
		{
			int n = Math.Max(1, (int)Math.Round(seconds * 60f));
			for (int i = 0; i < n && !quitRequested; i++) Frame();
		}

		// Forgets every object and all engine state (for tests).
		public static void Reset()
		{
			foreach (var g in objects)
			{
				g.destroyed = true;
				foreach (var c in g.components) c.destroyed = true;
			}
			objects.Clear();
			behaviours.Clear();
			coroutines.Clear();
			pendingDestroy.Clear();
			keysDown.Clear();
			keysPressed.Clear();
			keyboard = null;
			frameCount = 0;
			Time.elapsed = 0;
			Time.timeScale = 1f;
			quitRequested = false;
			PlayerPrefs.Forget();
			Social.user = null;
		}

		// The key is down during the next frame.
		public static void PressKey(KeyCode key) { keysPressed.Add(key); }

		// The player types into the last opened keyboard and closes it.
		public static void Type(string text)
		{
			if (keyboard == null) return;
			keyboard.text = text;
			keyboard.done = true;
			keyboard.active = false;
		}

		static bool Live(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

		internal static MethodInfo Method(Type type, string name, int maxArgs)
		{
			var key = (type, name, maxArgs);
			if (methods.TryGetValue(key, out var found)) return found;
			for (var t = type; t != null && found == null; t = t.BaseType)
				foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= maxArgs) { found = m; break; }
			return methods[key] = found;
		}

		internal static object Invoke(object target, MethodInfo m, object arg)
		{
			var ps = m.GetParameters();
			object[] args = null;
			if (ps.Length == 1)
			{
				var pt = ps[0].ParameterType;
				args = new[] { arg == null || pt.IsInstanceOfType(arg) ? arg : pt.IsEnum ? Enum.Parse(pt, arg.ToString()) : Convert.ChangeType(arg, pt, CultureInfo.InvariantCulture) };
			}
			try { return m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null); }
			catch (Exception e) { LogException(e); return null; }
		}

		// As Unity's console: the exception is logged, and the frame and the program go on.
		internal static void LogException(Exception e)
		{
			Console.WriteLine(e.GetType().Name + ": " + e.Message + Environment.NewLine + e.StackTrace);
		}

		static object Call(MonoBehaviour b, string name, object arg = null, int maxArgs = 0)
		{
			var m = Method(b.GetType(), name, maxArgs);
			return m == null ? null : Invoke(b, m, arg);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour b, IEnumerator routine, string method)
		{
			if (!b.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + b.name + "' is inactive!");
				return null;
			}
			var c = new Coroutine { owner = b, method = method, frame = frameCount };
			c.stack.Push(routine);
			coroutines.Add(c);
			c.Step();
			return c;
		}

		// After an activity change: wake what became active, stop coroutines of what became inactive.
		internal static void Refresh(GameObject g)
		{
			if (g.activeInHierarchy) Wake(g);
			else foreach (var c in coroutines) if (!c.done && !c.owner.gameObject.activeInHierarchy) c.done = true;
		}

		internal static void Wake(GameObject g)
		{
			foreach (var c in g.components.ToArray())
				if (c is MonoBehaviour b && !b.awoken && !b.destroyed && g.activeInHierarchy) Awake(b);
			foreach (var t in g.transform.children.ToArray())
				if (t.gameObject.activeInHierarchy) Wake(t.gameObject);
		}

		internal static void Awake(MonoBehaviour b)
		{
			b.awoken = true;
			FillPlaceholders(b);
			Call(b, "Awake");
		}

		// Public fields of UnityEngine.Object types that the (unwritten) scene would fill, still null, get blank stand-ins.
		internal static void FillPlaceholders(MonoBehaviour b)
		{
			if (b.gameObject.placeholder)
				for (var p = b.transform.parent; p != null; p = p.parent)
					foreach (var c in p.gameObject.components) if (c.GetType() == b.GetType()) return;	// no endless nesting
			foreach (var f in b.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				var ft = f.FieldType;
				if (!typeof(Object).IsAssignableFrom(ft) || ft.IsAbstract || f.GetValue(b) != null) continue;
				if (ft == typeof(GameObject) || typeof(Component).IsAssignableFrom(ft))
				{
					var g = new GameObject(f.Name) { placeholder = true };
					g.transform.Attach(b.transform, false);
					f.SetValue(b, ft == typeof(GameObject) ? g : (object)g.GetComponent(ft));
				}
				else if (ft.GetConstructor(System.Type.EmptyTypes) != null)
				{
					var asset = (Object)Activator.CreateInstance(ft);
					asset.name = f.Name;
					f.SetValue(b, asset);
				}
			}
		}

		static void DestroyPending()
		{
			while (pendingDestroy.Count > 0)
			{
				// A Transform handed to Destroy is dropped without a word here, where Unity logs
				// an error and keeps it.
				var o = pendingDestroy[0];
				pendingDestroy.RemoveAt(0);
				if (o.destroyed) continue;
				if (o is GameObject root)
				{
					var all = new List<GameObject>();
					Collect(root, all);
					foreach (var g in all) foreach (var c in g.components.ToArray()) Ending(c);
					foreach (var g in all)
					{
						g.destroyed = true;
						foreach (var c in g.components) c.destroyed = true;
					}
					root.transform.Attach(null, false);
				}
				else if (o is Component c && !(c is Transform))
				{
					Ending(c);
					c.gameObject.components.Remove(c);
					c.destroyed = true;
				}
				else if (!(o is Component)) o.destroyed = true;
			}
			objects.RemoveAll(g => g.destroyed);
			behaviours.RemoveAll(b => b.destroyed);
		}

		static void Ending(Component c)
		{
			if (!(c is MonoBehaviour b)) return;
			foreach (var r in coroutines) if (r.owner == b) r.done = true;
			if (b.awoken) Call(b, "OnDestroy");
		}

		static void Collect(GameObject g, List<GameObject> all)
		{
			all.Add(g);
			foreach (var t in g.transform.children) Collect(t.gameObject, all);
		}

		// Instantiate: the whole hierarchy with every component's fields; references into it lead to the clones.
		internal static Object Clone(Object original, Vector3? position)
		{
			var oc = original as Component;
			if ((object)oc != null) original = oc.gameObject;
			if (!(original is GameObject src))
			{
				var asset = original.CopyAsset();
				asset.name = original.name + "(Clone)";
				return asset;
			}
			var map = new Dictionary<Object, Object>();
			var root = Copy(src, null, map);
			root.name = src.name + "(Clone)";
			root.transform.localPosition = position ?? src.transform.position;
			// Every field the component classes declare is copied, private and non-serialized ones
			// too, and reference values other than lists, arrays and the game's [Serializable]
			// classes are shared with the original; Unity's Instantiate copies only serialized
			// fields and leaves the rest at the values a new instance starts with.
			foreach (var pair in map)
				if (pair.Key is Component sc && !(sc is Transform))
					for (var t = sc.GetType(); t != typeof(Component); t = t.BaseType)
						if (t != typeof(MonoBehaviour))
							foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
							{
								var v = f.GetValue(sc);
								if (!(v is Delegate)) f.SetValue(pair.Value, Repoint(v, map));
							}
			Wake(root);
			return (object)oc != null ? map[oc] : root;
		}

		static GameObject Copy(GameObject s, Transform parent, Dictionary<Object, Object> map)
		{
			var g = new GameObject(s.name) { layer = s.layer, placeholder = s.placeholder, active = s.active };
			map[s] = g;
			map[s.transform] = g.transform;
			if (parent != null) g.transform.Attach(parent, false);
			g.transform.localPosition = s.transform.localPosition;
			g.transform.localScale = s.transform.localScale;
			g.transform.eulerAngles = s.transform.eulerAngles;
			foreach (var c in s.components)
			{
				if (c is Transform) continue;
				var n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.gameObject = g;
				g.components.Add(n);
				if (n is MonoBehaviour b) behaviours.Add(b);
				map[c] = n;
			}
			foreach (var t in s.transform.children) Copy(t.gameObject, g.transform, map);
			return g;
		}

		// Lists, arrays and the game's [Serializable] plain objects are copied, with their inner references re-pointed
		// too; other values are shared.
		static object Repoint(object v, Dictionary<Object, Object> map)
		{
			if (v is Object o) return map.TryGetValue(o, out var n) ? n : o;
			if (v != null && v.GetType().IsSerializable && v.GetType().Assembly == typeof(Host).Assembly && !(v is Delegate) && !v.GetType().IsEnum)
			{
				var copy = memberwiseClone.Invoke(v, null);
				for (var t = v.GetType(); t != typeof(object) && t != typeof(ValueType); t = t.BaseType)
					foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						f.SetValue(copy, Repoint(f.GetValue(v), map));
				return copy;
			}
			if (v is Array a)
			{
				var copy = (Array)a.Clone();
				if (!a.GetType().GetElementType().IsValueType && a.Rank == 1)
					for (int i = 0; i < copy.Length; i++) copy.SetValue(Repoint(copy.GetValue(i), map), i);
				return copy;
			}
			if (v is IList l && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
			{
				var copy = (IList)Activator.CreateInstance(v.GetType());
				foreach (var e in l) copy.Add(Repoint(e, map));
				return copy;
			}
			return v;
		}
	}
}
