using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the example's own scenes through its typed commands; the engine's state is static.
static class Play {
	// Builds the scene; its scripts start in the first frame.
	public static void Build (int level = 1) {
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Engine.build = Scenes.Build;
		Engine.Load(level);
	}

	public static void Level (int level = 1) {
		Build(level);
		Do("frame");
	}

	public static void Do (params string[] lines) {
		foreach (var line in lines) Program.Run(line);
	}

	public static T Get<T> (string name) where T : Component { return Program.Named(name).GetComponent<T>(); }

	public static bool Shown (string name) { return Program.Named(name).activeSelf; }

	public static bool Exists (string name) { return Engine.scene.Exists(o => o.name == name); }

	public static Drawing Drawn (string texture) { return GUI.drawn.Find(d => d.texture == texture); }
}
