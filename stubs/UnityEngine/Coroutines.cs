// Stand-in for the Unity engine: coroutines and their yield instructions (stepped by Host.Frame).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForFixedUpdate : YieldInstruction { }
	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal string method;
		internal bool done;
		internal int frame;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		object wait;
		float until;

		internal Coroutine() { }

		// Nothing to wait for any more (scaled time for WaitForSeconds, the end of a nested coroutine).
		internal bool ready
		{
			get
			{
				if (wait is Coroutine c) return c.done;
				if (wait is WaitForSeconds) return Time.time >= until - 0.0001f;
				return true;
			}
		}

		// Runs to the next yield; a nested IEnumerator runs in place until it ends.
		internal void Step()
		{
			while (!done && stack.Count > 0)
			{
				var e = stack.Peek();
				bool more;
				try { more = e.MoveNext(); }
				catch (System.Exception x) { Host.LogException(x); break; }	// logged; the coroutine ends
				if (!more) { stack.Pop(); continue; }
				if (e.Current is IEnumerator nested) { stack.Push(nested); continue; }
				wait = e.Current;
				if (wait is WaitForSeconds w) until = Time.time + w.seconds;
				return;
			}
			done = true;
		}
	}
}
