// Stand-in for the Unity engine's physics and particle components. There is no simulation: bodies
// hold velocity and forces change it, MovePosition moves the transform, contacts come from the host
// (Engine.Trigger, Engine.Collide), and particle systems count what they were asked to emit.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	[Flags]
	public enum RigidbodyConstraints
	{
		FreezePositionX = 2,
		FreezePositionY = 4,
		FreezeRotation = 112
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public float mass = 1f;
		public bool useGravity = true;
		public RigidbodyConstraints constraints;

		public void AddForce(Vector3 force) { velocity += force * (Time.fixedDeltaTime / mass); }
		public void AddRelativeForce(Vector3 force) { AddForce(transform.TransformDirection(force)); }
		public void AddTorque(Vector3 torque) { angularVelocity += torque * (Time.fixedDeltaTime / mass); }
		public void MovePosition(Vector3 position) { transform.position = position; }
		/// <summary>No simulation here, so a sweep never hits anything.</summary>
		public bool SweepTest(Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			return false;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		/// <summary>A unit box scaled by the transform.</summary>
		public virtual Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;
		public override Bounds bounds
		{
			get { return new Bounds(transform.TransformPoint(center), Vector3.Scale(size, transform.lossyScale)); }
		}
	}

	public class Collision
	{
		internal Collision(Collider other) { collider = other; }
		public Collider collider { get; private set; }
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public struct RaycastHit
	{
		public Collider collider { get; set; }
		public Vector3 point { get; set; }
		public float distance { get; set; }
	}

	public class ParticleSystem : Component
	{
		/// <summary>Not a Unity API: how many particles the scripts asked for in all.</summary>
		public int emitted;
		public void Emit(int count) { emitted += count; }
	}

	public struct Particle
	{
		public Vector3 position { get; set; }
		public float rotation { get; set; }
	}

	/// <summary>The legacy particle emitter.</summary>
	public class ParticleEmitter : Component
	{
		public bool emit;
		[NonSerialized] List<Particle> live = new List<Particle>();

		public Particle[] particles { get { return live.ToArray(); } set { live = new List<Particle>(value); } }
		public void Emit(int count)
		{
			for (int i = 0; i < count; i++) live.Add(new Particle { position = transform.position });
		}
	}
}
