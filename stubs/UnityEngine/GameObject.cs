// Stand-in for the Unity engine: GameObject (components, activity, Find, SendMessage).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		// A blank stand-in for a scene/prefab object that is not written: GetComponent adds what it lacks.
		internal bool placeholder;
		internal bool active = true;

		public Transform transform { get; }
		public int layer { get; set; }
		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Host.objects.Add(this);
		}

		public void SetActive(bool value)
		{
			if (active == value) return;
			active = value;
			Host.Refresh(this);
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type)
		{
			foreach (var c in components) if (type.IsInstanceOfType(c)) return c;
			if (placeholder && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract) return AddComponent(type);
			return null;
		}

		public T[] GetComponents<T>()
		{
			var list = new List<T>();
			foreach (var c in components) if (c is T t) list.Add(t);
			return list.ToArray();
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type componentType)
		{
			var c = (Component)Activator.CreateInstance(componentType, true);
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour b)
			{
				Host.behaviours.Add(b);
				if (activeInHierarchy) Host.Awake(b);
				else if (placeholder) Host.FillPlaceholders(b);	// as the scene would hold them, awake or not
			}
			return c;
		}

		// Active objects only (real ones before placeholders); a name nothing holds gives a new active placeholder.
		public static GameObject Find(string name)
		{
			GameObject found = null;
			foreach (var g in Host.objects)
				if (!g.destroyed && g.name == name && g.activeInHierarchy && (found == null || found.placeholder && !g.placeholder)) found = g;
			return found ?? new GameObject(name) { placeholder = true };
		}

		// Calls the method (public or private, 0 or 1 argument) on every MonoBehaviour of an active object.
		public void SendMessage(string methodName, object value = null)
		{
			bool found = false;
			if (activeInHierarchy)
				foreach (var c in components.ToArray())
				{
					var m = c is MonoBehaviour ? Host.Method(c.GetType(), methodName, 1) : null;
					if (m == null) continue;
					found = true;
					Host.Invoke(c, m, value);
				}
			if (!found) Debug.LogError("SendMessage " + methodName + " has no receiver! (" + name + ")");
		}
	}
}
