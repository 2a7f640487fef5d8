/*
 * Moves the car and fires triggers, then checks the falling rock, the mist timer and the finish
 * rule.
 */
using UnityEngine;
using Xunit;
using static Play;

public class WorldTests {
	[Fact]
	public void RockFallsOnceThePlayerIsNear () {
		Level();
		// At z 69 the rock stays still, while at 71 gravity turns on.
		Do("move Car 0 0.5 69", "frame");
		Assert.False(Get<Rigidbody>("Rock").useGravity);
		Do("move Car 0 0.5 71", "frame");
		Assert.True(Get<Rigidbody>("Rock").useGravity);
	}

	[Fact]
	public void MistLiftsAfterTenSecondsOfGameTime () {
		Level();
		// The 700 paused frames do not count, so the mist goes between 590 and 610 running frames.
		Do("click PauseMenu", "frame 700", "click PauseMenu", "frame 590");
		Assert.True(Exists("Mist"));
		Do("frame 20");
		Assert.False(Exists("Mist"));
	}

	[Fact]
	public void FinishCountsOnlyAfterTheSavePoint () {
		Level();
		// Finishing first, or touching SavePoint with the car, counts for nothing. Only Save on
		// SavePoint enables the finish.
		Do("trigger enter Destination Car", "trigger enter SavePoint Car", "frame");
		Assert.False(Destination.reach);
		Assert.False(Shown("NextLevelGame"));
		Do("trigger enter SavePoint Save", "frame");
		Assert.True(Destination.save);
		Assert.False(Exists("Save") || Exists("SavePoint"));
		Do("trigger enter Destination Car", "frame");
		Assert.True(Destination.reach);
		Assert.True(Shown("NextLevelGame"));
	}
}
