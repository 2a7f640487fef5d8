// A plain stand-in for the Unity engine: the engine's own part, which holds the scene and runs the frames.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public static class Engine {
		public static List<GameObject> scene = new List<GameObject>();
		public static System.Action<int> build; // makes the objects of a scene; set by the host
		internal static List<Object> destroyed = new List<Object>();
		internal static int levelToLoad = -1;
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static List<Routine> routines = new List<Routine>();

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float wake;
		}

		public static void Load (int level) {
			scene.Clear();
			started.Clear();
			routines.Clear();
			Application.loadedLevel = level;
			build(level);
		}

		// Runs the coroutine up to its next yield; WaitForSeconds counts in scaled time.
		internal static void Run (MonoBehaviour owner, IEnumerator steps) {
			if (!steps.MoveNext()) return;
			var wait = steps.Current as WaitForSeconds;
			routines.Add(new Routine { owner = owner, steps = steps, wake = Time.time + (wait == null ? 0 : wait.seconds) });
		}

		// Starts the scripts that have not started; as in Unity, that comes before their first frame or message.
		internal static void Begin () {
			foreach (var s in Scripts()) if (started.Add(s) && s.Call("Start") is IEnumerator steps) Run(s, steps);
		}

		static List<MonoBehaviour> Scripts () {
			var scripts = new List<MonoBehaviour>();
			foreach (var o in scene.ToArray()) if (o.activeSelf) scripts.AddRange(o.GetComponents<MonoBehaviour>());
			return scripts;
		}

		public static void Frame (float step) {
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			GUI.drawn.Clear();
			Begin();
			foreach (var s in Scripts()) s.Call("Update");
			foreach (var r in routines.ToArray()) if (r.wake <= Time.time && r.owner.gameObject) {
				routines.Remove(r);
				Run(r.owner, r.steps);
			}
			foreach (var s in Scripts()) s.Call("OnGUI");
			foreach (var o in destroyed) {
				o.destroyed = true;
				scene.Remove(o as GameObject);
			}
			destroyed.Clear();
			Input.touches.Clear();
			Input.keysDown.Clear();
			int level = levelToLoad;
			levelToLoad = -1;
			if (level >= 0) Load(level);
		}
	}
}
