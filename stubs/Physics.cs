// Stand-in for the Unity engine's 2D physics (not Unity's code). No solver: bodies, joints and
// colliders hold what the scripts set, forces change velocity as one fixed step of force would,
// contacts come from the host (Engine.Touch) and OverlapPoint finds the active box under a point.

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;

		public float angularVelocity;

		public bool isKinematic;

		public float mass = 1f;

		public Vector2 centerOfMass;

		public bool fixedAngle;

		public void AddForce(Vector2 force)
		{
			if (!isKinematic)
			{
				velocity = velocity + Time.fixedDeltaTime / mass * force;
			}
		}

		public void AddTorque(float torque)
		{
			if (!isKinematic)
			{
				angularVelocity += torque / mass * Time.fixedDeltaTime;
			}
		}
	}

	public class PhysicsMaterial2D : Object
	{
		public PhysicsMaterial2D(string name)
		{
			this.name = name;
		}
	}

	public class Collider2D : Component
	{
		public bool isTrigger;

		public PhysicsMaterial2D sharedMaterial;

		internal virtual bool Contains(Vector2 point)
		{
			return false;
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1f, 1f);

		public Vector2 center;

		internal override bool Contains(Vector2 point)
		{
			Vector3 middle = transform.position + (Vector3)center;
			return Mathf.Abs(point.x - middle.x) <= size.x / 2f && Mathf.Abs(point.y - middle.y) <= size.y / 2f;
		}
	}

	public class Collision2D
	{
		private Collider2D collider;

		internal Collision2D(Collider2D other)
		{
			collider = other;
		}

		public Transform transform
		{
			get { return collider.transform; }
		}
	}

	public struct JointMotor2D
	{
		public float motorSpeed;
	}

	public struct JointAngleLimits2D
	{
		public float min;

		public float max;
	}

	public class HingeJoint2D : Component
	{
		public JointMotor2D motor;

		public bool useMotor;

		public JointAngleLimits2D limits;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);
	}

	public static class Physics2D
	{
		public static Vector2 gravity = new Vector2(0f, -9.81f);

		/// <summary>The first active collider, in the order the objects were made, under the point.</summary>
		public static Collider2D OverlapPoint(Vector2 point)
		{
			foreach (GameObject go in Engine.objects)
			{
				if (go.activeInHierarchy)
				{
					foreach (Collider2D c in go.GetComponents<Collider2D>())
					{
						if (c.Contains(point))
						{
							return c;
						}
					}
				}
			}
			return null;
		}
	}
}
