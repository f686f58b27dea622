// Stand-in for the host engine (Unity): an orthographic camera of one world unit a screen pixel,
// box colliders and ray casts over them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		// The screen's centre looks down +z from the camera's position.
		public Ray ScreenPointToRay(Vector3 p) {
			return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), new Vector3(0, 0, 1));
		}

		public Vector3 ScreenToWorldPoint(Vector3 p) {
			Vector3 c = transform.position;
			return new Vector3(c.x + p.x - Screen.width * 0.5f, c.y + p.y - Screen.height * 0.5f, c.z + p.z);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		public Bounds bounds { get { return new Bounds(transform.position + center, size); } }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		// Every active box whose bounds the ray crosses, with the distance to where it enters.
		public static RaycastHit[] RaycastAll(Ray ray) {
			List<RaycastHit> hits = new List<RaycastHit>();
			foreach(GameObject root in EngineHost.rootObjects) Cast(root.transform, ray, hits);
			return hits.ToArray();
		}

		static void Cast(Transform t, Ray ray, List<RaycastHit> hits) {
			if(!t.gameObject.activeSelf) return;
			BoxCollider box = t.GetComponent<BoxCollider>();
			float d;
			if(box != null && box.enabled && Enter(ray, box.bounds, out d)) {
				RaycastHit h;
				h.collider = box;
				h.distance = d;
				hits.Add(h);
			}
			foreach(Transform c in t.children) Cast(c, ray, hits);
		}

		// Slab test along each axis.
		static bool Enter(Ray ray, Bounds b, out float enter) {
			float near = 0, far = float.MaxValue;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z };
			float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] min = { b.min.x, b.min.y, b.min.z };
			float[] max = { b.max.x, b.max.y, b.max.z };
			enter = 0;
			for(int i = 0; i < 3; i++) {
				if(Math.Abs(d[i]) < 1e-9f) {
					if(o[i] < min[i] || o[i] > max[i]) return false;
					continue;
				}
				float t1 = (min[i] - o[i]) / d[i], t2 = (max[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
				if(near > far) return false;
			}
			enter = near;
			return true;
		}
	}
}
