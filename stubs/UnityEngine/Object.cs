// Stand-in for the Unity engine: UnityEngine.Object (a destroyed object compares equal to null, as in Unity).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string _name;
		internal bool destroyed;

		public virtual string name { get { return _name; } set { _name = value; } }

		static bool Alive(Object o) { return (object)o != null && !o.destroyed; }
		public static bool operator ==(Object a, Object b) { return Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object exists) { return Alive(exists); }
		public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		internal Object CopyAsset() { return (Object)MemberwiseClone(); }

		public static Object Instantiate(Object original) { return Host.Clone(original, null); }
		/// <summary>
		/// The rotation argument is ignored here, unlike Unity, which gives the copy that rotation.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Host.Clone(original, position); }
		public static T Instantiate<T>(T original) where T : Object { return (T)Host.Clone(original, null); }

		// Destroyed at the end of the frame, as in Unity.
		public static void Destroy(Object obj)
		{
			if (Alive(obj) && !Host.pendingDestroy.Contains(obj)) Host.pendingDestroy.Add(obj);
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			var list = new List<T>();
			foreach (var g in Host.objects)
			{
				if (g.destroyed || !g.activeInHierarchy) continue;
				if (g is T t) list.Add(t);
				foreach (var c in g.components) if (c is T tc) list.Add(tc);
			}
			return list.ToArray();
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			var all = FindObjectsOfType<T>();
			return all.Length > 0 ? all[0] : null;
		}
	}
}
