// Stand-in for the Unity engine: Transform (positions and scales without rotation; rotation is only kept).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		Transform _parent;
		internal readonly List<Transform> children = new List<Transform>();
		internal Vector3 eulerAngles;

		internal Transform() { }

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;
		public Vector3 lossyScale { get { return _parent == null ? localScale : Vector3.Scale(_parent.lossyScale, localScale); } }
		public Vector3 position
		{
			get { return _parent == null ? localPosition : _parent.position + Vector3.Scale(_parent.lossyScale, localPosition); }
			set { localPosition = _parent == null ? value : Div(value - _parent.position, _parent.lossyScale); }
		}

		// Keeps the world position and scale, as Unity's parent setter does.
		public Transform parent
		{
			get { return _parent; }
			set { Attach(value, true); Host.Refresh(gameObject); }
		}


		public void Translate(Vector3 translation) { position += translation; }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
		public void Rotate(float xAngle, float yAngle, float zAngle) { eulerAngles += new Vector3(xAngle, yAngle, zAngle); }

		internal void Attach(Transform p, bool worldStays)
		{
			Vector3 wp = position, ws = lossyScale;
			if (_parent != null) _parent.children.Remove(this);
			_parent = p;
			if (p != null) p.children.Add(this);
			if (!worldStays) return;
			position = wp;
			localScale = p == null ? ws : Div(ws, p.lossyScale);
		}

		static Vector3 Div(Vector3 a, Vector3 s)
		{
			return new Vector3(s.x == 0 ? a.x : a.x / s.x, s.y == 0 ? a.y : a.y / s.y, s.z == 0 ? a.z : a.z / s.z);
		}
	}
}
