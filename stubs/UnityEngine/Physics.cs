// Stand-in for the Unity engine (not rebuilt): physics is not simulated. What a wheel reports (rpm,
// ground contact, sideways slip) is what the host sets; triggers and collisions are raised by the
// host; a rigidbody only adds up the forces of the current physics step.
namespace UnityEngine {
	public class Rigidbody : Component {
		public Vector3 centerOfMass;
		public Vector3 force;

		public void AddForceAtPosition(Vector3 force, Vector3 position) {
			this.force = this.force + force;
		}
	}

	public class Collider : Component {
	}

	public struct WheelHit {
		public Vector3 point;
		public float sidewaysSlip;
	}

	public class WheelCollider : Collider {
		public float radius = 0.5f;
		public float suspensionDistance = 0.2f;
		public float brakeTorque;
		// Set by the host, as physics would report them.
		public float rpm;
		public bool grounded = true;
		public float travel = 0.5f;
		public float sidewaysSlip;

		// The contact lies below the wheel at its suspension travel (0 compressed, 1 extended).
		public bool GetGroundHit(out WheelHit hit) {
			hit = new WheelHit {
				point = transform.position - transform.up * (radius + travel * suspensionDistance),
				sidewaysSlip = sidewaysSlip
			};
			return grounded;
		}
	}

	public struct ContactPoint {
		public Vector3 point;
	}

	public class Collision {
		public GameObject gameObject;
		public ContactPoint[] contacts;
		public Transform transform { get { return gameObject.transform; } }
	}
}
