// Stand-in for the Unity engine (UnityEngine): bodies, colliders, wheels and ray tests.
// No rigid-body simulation: the host sets velocity, wheel rpm and ground hits, and sends the trigger and
// collision messages with SendMessage as the physics engine would. Raycast and Linecast test boxes.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 centerOfMass;
		public bool freezeRotation;
	}

	public class Collider : Component
	{
		public bool enabled = true;
		internal virtual Vector3 boxCenter { get { return Vector3.zero; } }
		internal virtual Vector3 boxSize { get { return Vector3.one; } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		internal override Vector3 boxCenter { get { return center; } }
		internal override Vector3 boxSize { get { return size; } }
	}

	public struct WheelFrictionCurve
	{
		public float stiffness;
	}

	public struct WheelHit
	{
		public Collider collider;
		public Vector3 point, normal;
		public float forwardSlip, sidewaysSlip;
	}

	public class WheelCollider : Collider
	{
		public float motorTorque, brakeTorque, steerAngle;
		/// <summary>Set by the host: the wheel's turning speed.</summary>
		public float rpm;
		public float radius = 0.5f;
		public float suspensionDistance = 0.3f;
		public WheelFrictionCurve forwardFriction, sidewaysFriction;
		/// <summary>Set by the host: whether the wheel touches ground and what it touches.</summary>
		public bool isGrounded;
		public WheelHit groundHit;
		public bool GetGroundHit(out WheelHit hit)
		{
			hit = isGrounded ? groundHit : default(WheelHit);
			return isGrounded;
		}
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider?.gameObject; } }
		public Transform transform { get { return collider?.transform; } }
	}

	public struct RaycastHit
	{
		public Vector3 point, normal;
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider?.transform; } }
	}

	public static class Physics
	{
		/// <summary>The nearest box of an active, enabled collider that the ray meets within maxDistance.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
		{
			hit = default(RaycastHit);
			Vector3 dir = direction.normalized;
			float best = maxDistance;
			bool found = false;
			foreach (Collider c in EngineHost.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Collider>()).ToArray())
			{
				if (!c.enabled || c is WheelCollider) continue;
				Transform t = c.transform;
				Quaternion inv = Quaternion.Inverse(t.rotation);
				Vector3 s = Vector3.Scale(t.lossyScale, c.boxSize) * 0.5f, ctr = t.TransformPoint(c.boxCenter);
				Vector3 o = inv * (origin - ctr), d = inv * dir;
				float near = 0f, far = best;
				int axis = -1;
				for (int i = 0; i < 3 && near <= far; i++)
				{
					float half = Math.Abs(s[i]);
					if (Math.Abs(d[i]) < 1e-8f) { if (Math.Abs(o[i]) > half) far = -1f; continue; }
					float a = (-half - o[i]) / d[i], b = (half - o[i]) / d[i];
					if (a > b) { float tmp = a; a = b; b = tmp; }
					if (a > near) { near = a; axis = i; }
					if (b < far) far = b;
				}
				if (near > far || near > best) continue;
				Vector3 n = Vector3.zero;
				if (axis >= 0) n[axis] = -Math.Sign(d[axis]);
				best = near; found = true;
				hit = new RaycastHit { collider = c, distance = near, point = origin + dir * near, normal = t.rotation * n };
			}
			return found;
		}

		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hit) { return Raycast(start, end - start, out hit, (end - start).magnitude); }
	}
}
