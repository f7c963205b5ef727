// Stand-in for Unity's engine (UnityEngine): plain box physics. A Collider is a box around its transform,
// on its object's layer; raycasts hit the nearest box; a CharacterController moves until a solid box
// stops it. Camera rays are orthographic. Not Unity's code.
using System;

namespace UnityEngine
{
	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Vector3 center;
		public Vector3 size = Vector3.one;

		internal bool Live { get { return enabled && !destroyed && go.inScene && go.active && !go.destroyed; } }
		/// <summary>
		/// The box stays aligned to the world axes, and the center offset is added without
		/// rotation, unlike Unity's box collider, which turns with its transform.
		/// </summary>
		internal Vector3 Center { get { return transform.position + center; } }

		internal static bool Overlap(Vector3 ca, Vector3 sa, Vector3 cb, Vector3 sb)
		{
			const float skin = 1e-4f;
			return Math.Abs(ca.x - cb.x) < (sa.x + sb.x) / 2 - skin && Math.Abs(ca.y - cb.y) < (sa.y + sb.y) / 2 - skin && Math.Abs(ca.z - cb.z) < (sa.z + sb.z) / 2 - skin;
		}

		internal bool Overlaps(Collider other) { return Overlap(Center, size, other.Center, other.size); }
	}

	public class CharacterController : Collider
	{
		public bool isGrounded;
		public Vector3 velocity;

		/// <summary>Moves along y, then x, then z; a solid box in the way stops that axis at its face.</summary>
		public void Move(Vector3 motion)
		{
			// Move returns nothing here, unlike Unity's, which returns CollisionFlags.
			Vector3 start = transform.position, p = start;
			isGrounded = false;
			for (int axis = 0; axis < 3; axis++)
			{
				int a = axis == 0 ? 1 : axis == 1 ? 0 : 2;
				float d = Get(motion, a);
				if (d == 0) continue;
				Vector3 before = p + center;
				Set(ref p, a, Get(p, a) + d);
				foreach (GameObject g in Host.objects.ToArray())
				{
					Collider other = g.collider;
					if (other == null || other == this || other.isTrigger || !other.Live || IsMine(other.transform)) continue;
					if (Overlap(before, size, other.Center, other.size) || !Overlap(p + center, size, other.Center, other.size)) continue;
					float face = Get(other.Center, a) + (d > 0 ? -1 : 1) * (Get(other.size, a) + Get(size, a)) / 2;
					Set(ref p, a, face - Get(center, a));
					if (a == 1 && d < 0) isGrounded = true;
				}
			}
			transform.position = p;
			velocity = Time.deltaTime > 0 ? (p - start) / Time.deltaTime : Vector3.zero;
		}

		bool IsMine(Transform t)
		{
			for (; t != null; t = t.parent) if (t == transform) return true;
			return false;
		}

		static float Get(Vector3 v, int a) { return a == 0 ? v.x : a == 1 ? v.y : v.z; }
		static void Set(ref Vector3 v, int a, float value) { if (a == 0) v.x = value; else if (a == 1) v.y = value; else v.z = value; }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = default(RaycastHit);
			bool hit = false;
			foreach (GameObject g in Host.objects.ToArray())
			{
				Collider c = g.collider;
				if (c == null || !c.Live || (layerMask & (1 << g.layer)) == 0) continue;
				float t = Enter(ray, c.Center, c.size);
				if (t < 0 || t > distance || (hit && t >= hitInfo.distance)) continue;
				hit = true;
				hitInfo = new RaycastHit { collider = c, distance = t, point = ray.origin + ray.direction * t };
			}
			return hit;
		}

		/// <summary>Distance at which the ray enters the box, or -1 when it misses or starts inside.</summary>
		static float Enter(Ray ray, Vector3 c, Vector3 s)
		{
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { c.x - s.x / 2, c.y - s.y / 2, c.z - s.z / 2 }, hi = { c.x + s.x / 2, c.y + s.y / 2, c.z + s.z / 2 };
			for (int i = 0; i < 3; i++)
			{
				if (d[i] == 0) { if (o[i] < lo[i] || o[i] > hi[i]) return -1; continue; }
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near <= far && near >= 0 ? near : -1;
		}
	}

	public class Camera : Behaviour
	{
		internal const float PixelsPerUnit = 32, ScreenWidth = 960, ScreenHeight = 640;

		public static Camera main { get { GameObject g = GameObject.FindWithTag("MainCamera"); return g == null ? null : g.camera; } }

		/// <summary>Orthographic: a screen point maps to the plane around the camera, looking along its forward.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			Transform t = transform;
			// Uses a fixed 960 by 640 screen and 32 pixels per unit, unlike Unity, which uses the
			// camera's projection and the real screen size.
			Vector3 origin = t.position + t.right * ((position.x - ScreenWidth / 2) / PixelsPerUnit) + t.up * ((position.y - ScreenHeight / 2) / PixelsPerUnit);
			return new Ray(origin, t.forward);
		}
	}
}
