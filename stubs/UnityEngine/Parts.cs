// A plain stand-in for the Unity engine: the parts an object carries. Physics is not simulated:
// velocities and wheel rpm are what the host sets.
namespace UnityEngine {
	public class Rigidbody : Component {
		public Vector3 velocity;
		public float mass = 1;
		public float drag;
		public bool useGravity = true;
		public Vector3 centerOfMass;
	}

	public class Collider : Component {}

	public struct WheelFrictionCurve {
		public float stiffness;

		public override string ToString () { return "stiffness " + stiffness; }
	}

	public struct WheelHit {
		public Vector3 point;
	}

	public class WheelCollider : Collider {
		public float motorTorque;
		public float brakeTorque;
		public float steerAngle;
		public float rpm;
		public float radius = 0.5f;
		public float suspensionDistance = 0.1f;
		public Vector3 center;
		public WheelFrictionCurve sidewaysFriction = new WheelFrictionCurve { stiffness = 1 };

		public bool GetGroundHit (out WheelHit hit) {
			RaycastHit ground;
			bool touching = Physics.Raycast(transform.TransformPoint(center), -transform.up, out ground, suspensionDistance + radius);
			hit = new WheelHit { point = ground.point };
			return touching;
		}
	}

	public class Collision {
		public GameObject gameObject;
	}

	public struct RaycastHit {
		public Vector3 point;
	}

	public static class Physics {
		// The ground is flat, at the y of the active object tagged "Terrain".
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hit, float distance) {
			hit = new RaycastHit();
			var terrain = GameObject.FindGameObjectWithTag("Terrain");
			var d = direction.normalized;
			if (!terrain || d.y >= 0) return false;
			float along = (terrain.transform.position.y - origin.y) / d.y;
			if (along < 0 || along > distance) return false;
			hit.point = origin + d * along;
			return true;
		}
	}

	// Position is a fraction of the screen; pixelInset is added in pixels, y up as touches are.
	public class GUITexture : Component {
		public Rect pixelInset;

		public bool HitTest (Vector2 screenPosition) {
			var p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height).Contains(screenPosition);
		}
	}

	public class GUIText : Component {
		public string text = "";
	}

	public class Light : Component {
		public float intensity = 1;
	}

	public class AudioSource : Component {
		public float pitch = 1;
	}

	public class ParticleEmitter : Component {
		public float maxEmission;
		public float maxSize;
	}

	public class Texture : Object {}

	public class Texture2D : Texture {}
}
