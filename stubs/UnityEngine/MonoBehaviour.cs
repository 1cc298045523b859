// Stand-in for the Unity engine: MonoBehaviour (life cycle is called by Host, by reflection).
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartCoroutine(this, routine, null); }
		public Coroutine StartCoroutine(string methodName, object value = null)
		{
			var m = Host.Method(GetType(), methodName, 1);
			if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
			return Host.StartCoroutine(this, (IEnumerator)Host.Invoke(this, m, value), methodName);
		}

		public void StopCoroutine(Coroutine routine) { if (routine != null) routine.done = true; }
		public void StopCoroutine(string methodName)
		{
			foreach (var c in Host.coroutines) if (c.owner == this && c.method == methodName) c.done = true;
		}

		public static void print(object message) { Debug.Log(message); }
	}
}
