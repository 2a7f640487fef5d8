// A plain stand-in for the Unity engine: objects, components and scripts.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		public static implicit operator bool (Object o) { return o != null && !o.destroyed; }
		public override string ToString () { return name; }

		// Takes effect at the end of the frame.
		public static void Destroy (Object o) { Engine.destroyed.Add(o); }

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			// Only a GameObject can be copied here, and its children are not, unlike Unity, which
			// also clones components and whole hierarchies.
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag, activeSelf = source.activeSelf };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (var c in source.components) if (!(c is Transform)) {
				var k = (Component)c.MemberwiseClone();
				k.gameObject = copy;
				copy.components.Add(k);
			}
			return copy;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

		/// <summary>
		/// Only sets the flag, unlike Unity, which also calls OnEnable or OnDisable and hides the
		/// children.
		/// </summary>
		public void SetActive (bool value) { activeSelf = value; }

		public T[] GetComponents<T> () where T : Component {
			return components.OfType<T>().ToArray();
		}

		public T AddComponent<T> () where T : Component, new() {
			var c = new T { gameObject = this, name = name };
			components.Add(c);
			return c;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		// Calls the method of that name, private or public, on each script; inactive objects get no messages.
		public void SendMessage (string methodName, object value = null) {
			if (!activeSelf) return;
			Engine.Begin();
			foreach (var s in GetComponents<MonoBehaviour>()) s.Call(methodName, value);
		}

		public static GameObject Find (string name) {
			return Engine.scene.Find(o => o.activeSelf && o.name == name);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return Engine.scene.Find(o => o.activeSelf && o.tag == tag);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public AudioSource audio { get { return gameObject.audio; } }
	}

	public class Behaviour : Component {}

	public class MonoBehaviour : Behaviour {
		public void StartCoroutine (IEnumerator routine) { Engine.Run(this, routine); }

		internal object Call (string method, object value = null) {
			var m = GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m == null) return null;
			return m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		List<Transform> children = new List<Transform>();

		public Vector3 up { get { return rotation * new Vector3(0, 1, 0); } }
		/// <summary>
		/// Only records the child; position and localPosition stay unrelated, unlike Unity, which
		/// derives one from the other through the parent.
		/// </summary>
		public Transform parent { set { value.children.Add(this); } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children[index]; }

		public Vector3 TransformPoint (Vector3 p) {
			return position + rotation * new Vector3(p.x * localScale.x, p.y * localScale.y, p.z * localScale.z);
		}
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class HideInInspector : System.Attribute {}
}
