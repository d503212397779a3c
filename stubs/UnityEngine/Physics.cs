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

	public class Collider : Component { }

	/// <summary>A unit box around its object's position, scaled and turned with it.</summary>
	public class BoxCollider : Collider { }

	public struct WheelFrictionCurve
	{
		public float stiffness;
	}

	public struct WheelHit
	{
		public Vector3 point;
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
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider?.transform; } }
	}

	public static class Physics
	{
		/// <summary>The nearest box collider of an active object that the ray meets within maxDistance; a box holding the origin is not hit.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
		{
			hit = default(RaycastHit);
			Vector3 dir = direction.normalized;
			float best = maxDistance;
			bool found = false;
			foreach (BoxCollider c in EngineHost.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<BoxCollider>()).ToArray())
			{
				Transform t = c.transform;
				Quaternion inv = Quaternion.Inverse(t.rotation);
				Vector3 s = t.lossyScale * 0.5f, o = inv * (origin - t.position), d = inv * dir;
				if (Math.Abs(o.x) <= Math.Abs(s.x) && Math.Abs(o.y) <= Math.Abs(s.y) && Math.Abs(o.z) <= Math.Abs(s.z)) continue;
				float near = 0f, far = best;
				for (int i = 0; i < 3 && near <= far; i++)
				{
					float half = Math.Abs(s[i]);
					if (Math.Abs(d[i]) < 1e-8f) { if (Math.Abs(o[i]) > half) far = -1f; continue; }
					float a = (-half - o[i]) / d[i], b = (half - o[i]) / d[i];
					near = Math.Max(near, Math.Min(a, b));
					far = Math.Min(far, Math.Max(a, b));
				}
				if (near > far) continue;
				best = near; found = true;
				hit = new RaycastHit { collider = c, distance = near, point = origin + dir * near };
			}
			return found;
		}

		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hit) { return Raycast(start, end - start, out hit, (end - start).magnitude); }
	}
}
