using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests {
	[Fact]
	public void StartLoadsOnlyAnUnlockedLevel () {
		PlayerPrefs.DeleteAll();
		Engine.build = level => {
			new GameObject("StartScene").AddComponent<StartScene>();
			new GameObject("Start").AddComponent<Start>();
			new GameObject("Next").AddComponent<Next>();
		};
		Engine.Load(0);
		Engine.Frame(0.02f);
		GameObject.Find("Start").SendMessage("OnMouseDown");
		Engine.Frame(0.02f);
		Assert.Equal(1, Application.loadedLevel);
		Engine.Frame(0.02f);
		GameObject.Find("Next").SendMessage("OnMouseDown");
		GameObject.Find("Start").SendMessage("OnMouseDown");
		Engine.Frame(0.02f);
		Assert.Equal(1, Application.loadedLevel);
	}
}
