// Stand-in for the Unity engine's physics components, not a rebuild: the engine loop (Engine.cs)
// moves the bodies and reports the contacts.
namespace UnityEngine
{
	public enum ForceMode { Acceleration, VelocityChange }

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public void AddForce(Vector3 force, ForceMode mode) =>
			velocity += mode == ForceMode.VelocityChange ? force : force * Engine.step;

		public void AddRelativeForce(Vector3 force, ForceMode mode) => AddForce(transform.rotation * force, mode);
	}

	/// A box about the object's position, square to the world axes.
	public class BoxCollider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class PhysicMaterial : Object { }
}
