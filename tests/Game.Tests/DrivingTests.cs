/*
 * Drives a built level through scripted touches, keys, collisions and frames, then reads wheel
 * colliders, lights, GUI texts and static script flags to check the driving rules. Level rebuilds
 * the scene and runs one frame so the scripts start. Build skips that frame, so a setting can
 * change before the scripts start.
 */
using UnityEngine;
using Xunit;
using static Play;

public class DrivingTests {
	/// <summary>
	/// All four wheel colliders, so torque and braking are checked on every wheel rather than one.
	/// </summary>
	static readonly string[] Wheels = { "WheelFL", "WheelFR", "WheelRL", "WheelRR" };

	[Fact]
	public void GasDrivesEveryWheelAndShiftFlipsToReverse () {
		Level();
		// Holding this touch gives 300 motor torque on each wheel, and ending it drops torque to
		// 0. A second finger at 1152,288 then flips the shift text to R.
		Do("touch 0 Stationary 1152 108", "frame 2");
		foreach (var wheel in Wheels) Assert.Equal(300, Get<WheelCollider>(wheel).motorTorque);
		Do("touch 0 Ended 1152 108", "frame 2");
		Assert.Equal(0, Get<WheelCollider>("WheelRL").motorTorque);
		Do("touch 1 Began 1152 288", "frame 2");
		Assert.Equal("R", Get<GUIText>("ShiftText").text);
	}

	[Fact]
	public void GasIsCutOnceTheSpeedometerReachesMaxSpeed () {
		Level();
		// At 31.25 the torque stays 0 despite the held touch, while at 31 it is 300, so the
		// cut-off lies between the two speeds.
		Do("speed Car 31.25", "touch 0 Stationary 1152 108", "frame 2");
		Assert.Equal(0, Get<WheelCollider>("WheelRL").motorTorque);
		Do("speed Car 31", "touch 0 Stationary 1152 108", "frame 2");
		Assert.Equal(300, Get<WheelCollider>("WheelRL").motorTorque);
	}

	[Fact]
	public void BrakeHoldsWhileTheFingerRestsOnFren () {
		Level();
		// A resting touch puts 1000 brake torque on every wheel. Moving the finger keeps the brake
		// on, and only Ended releases it.
		Do("touch 0 Stationary 960 108", "frame 2");
		foreach (var wheel in Wheels) Assert.Equal(1000, Get<WheelCollider>(wheel).brakeTorque);
		Do("touch 0 Moved 1000 300", "frame 2");
		Assert.Equal(1000, Get<WheelCollider>("WheelFL").brakeTorque);
		Do("touch 0 Ended 960 108", "frame 2");
		Assert.Equal(0, Get<WheelCollider>("WheelFL").brakeTorque);
	}

	[Fact]
	public void ShiftFlipsDriveAndReverseAndPauseGivesNeutral () {
		Level();
		Do("key r", "frame");
		Assert.Equal("R", Get<GUIText>("ShiftText").text);
		Do("key r", "frame");
		Assert.Equal("D", Get<GUIText>("ShiftText").text);
		Do("click PauseMenu", "frame 2");
		Assert.Equal("N", Get<GUIText>("ShiftText").text);
	}

	[Fact]
	public void FrontWheelsSteerWithinSteerMax () {
		Level();
		// Each pair is the input angle and the expected steer: 3 passes through, while 7.5 and
		// -7.5 are clamped to 5 and -5 on both front wheels.
		foreach (var (angle, steer) in new[] { (3f, 3f), (7.5f, 5f), (-7.5f, -5f) }) {
			MotorScript.donmeAcisi = angle;
			Do("frame");
			Assert.Equal(steer, Get<WheelCollider>("WheelFL").steerAngle);
			Assert.Equal(steer, Get<WheelCollider>("WheelFR").steerAngle);
		}
	}

	[Fact]
	public void CentreOfMassScalesWithTheCar () {
		// Build runs no frame, so the scale is already 2 when the scripts start, and the centre of
		// mass ends at y -1.
		Build();
		Program.Named("Car").transform.localScale = new Vector3(2, 2, 2);
		Do("frame");
		Assert.Equal(-1, Get<Rigidbody>("Car").centerOfMass.y);
	}

	[Fact]
	public void LightsToggleAndBrakingLightsTheBack () {
		Level();
		Do("key l", "frame");
		Assert.Equal(0.5f, Get<Light>("HeadLight1").intensity);
		Assert.Equal(0.5f, Get<Light>("BackLight2").intensity);
		// After l sets the lights to 0.5, this touch turns the head lights to 0. Braking then sets
		// the back lights to 0.7 while the head lights stay off.
		Do("touch 0 Began 1152 432", "frame 2");
		Assert.Equal(0, Get<Light>("HeadLight2").intensity);
		Do("touch 0 Stationary 960 108", "frame 2");
		Assert.Equal(0.7f, Get<Light>("BackLight1").intensity);
		Assert.Equal(0, Get<Light>("HeadLight1").intensity);
	}

	[Fact]
	public void NightStartsWithTheLightsOn () {
		Build();
		Get<MotorScript>("Car").Gece = true;
		Do("frame");
		Assert.Equal(0.5f, Get<Light>("HeadLight1").intensity);
	}

	[Fact]
	public void DashboardFollowsTheSpeed () {
		Level();
		// At speed 10 the speedometer reads 32 and the smoke size is 10 / 3.75.
		Do("speed Car 10", "frame");
		Assert.Equal("32", Get<GUIText>("SpeedoMeter").text);
		Assert.Equal(1.36f, Get<AudioSource>("Car").pitch, 4);
		Assert.Equal(300, Get<ParticleEmitter>("Smoke").maxEmission, 3);
		Assert.Equal(10 / 3.75f, Get<ParticleEmitter>("Smoke").maxSize, 4);
	}

	[Fact]
	public void HitsTakeDamageUntilTheGameEnds () {
		Level();
		// At speed 100 one rock hit leaves the game running and the second ends it, pausing the
		// game and zeroing motorMax.
		Do("speed Car 100", "collide enter Car Rock", "frame");
		Assert.False(Shown("GameOver"));
		Do("collide enter Car Rock", "frame");
		Assert.True(Shown("GameOver"));
		Assert.True(PauseMenu.Pause);
		Assert.Equal(0, Get<MotorScript>("Car").motorMax);
	}

	[Fact]
	public void TerrainAndMudAreFreeButAStaticObjectCountsTwice () {
		Level();
		Do("speed Car 100");
		// Ten hits each with Terrain and Camur do no damage, yet a single Mist hit afterwards ends
		// the game.
		for (int i = 0; i < 10; i++) Do("collide enter Car Terrain", "collide enter Car Camur");
		Do("frame");
		Assert.False(Shown("GameOver"));
		Do("collide enter Car Mist", "frame");
		Assert.True(Shown("GameOver"));
	}

	[Fact]
	public void MudShowsTheEffectAndLoosensTheWheel () {
		Level();
		// In mud the sideways stiffness drops to 0.1, the drag to 10 and the mesh to 0.3. Leaving
		// restores 1, 0 and 0.4.
		Do("collide stay Car Camur", "trigger stay WheelFL Camur", "frame");
		Assert.True(Shown("MudEffect"));
		Assert.Equal(0.1f, Get<WheelCollider>("WheelFL").sidewaysFriction.stiffness);
		Assert.Equal(10, Get<Rigidbody>("Car").drag);
		Assert.Equal(0.3f, Program.Named("MeshFL").transform.position.y, 4);
		Do("collide stay Car Terrain", "trigger exit WheelFL Camur", "frame");
		Assert.False(Shown("MudEffect"));
		Assert.Equal(1, Get<WheelCollider>("WheelFL").sidewaysFriction.stiffness);
		Assert.Equal(0, Get<Rigidbody>("Car").drag);
		Assert.Equal(0.4f, Program.Named("MeshFL").transform.position.y, 4);
	}

	[Fact]
	public void MudDropsDirtOnlyWithGasAndAtMostOnceInThreeSeconds () {
		Level();
		// Mud alone drops no dirt. With the touch held, 240 more frames in mud leave exactly two
		// clones.
		Do("collide stay Car Camur", "frame");
		Assert.False(Exists("Dirt(Clone)"));
		Do("touch 0 Stationary 1152 108", "frame");
		for (int i = 0; i < 240; i++) Do("collide stay Car Camur", "frame");
		Assert.Equal(2, Engine.scene.FindAll(o => o.name == "Dirt(Clone)").Count);
	}

	[Fact]
	public void HandBrakeLocksEveryWheel () {
		Level();
		Do("key b", "frame 2");
		foreach (var wheel in Wheels) Assert.Equal(1000, Get<WheelCollider>(wheel).brakeTorque);
		Assert.True(MotorScript.Brake);
		Do("touch 0 Ended 768 108", "frame 2");
		Assert.False(MotorScript.Brake);
		Assert.Equal(0, Get<WheelCollider>("WheelRR").brakeTorque);
	}

	[Fact]
	public void WheelMeshSitsOnTheGroundTurnsAndSpins () {
		Level();
		// The front mesh should turn by 4 degrees, measured with Atan2 on its forward vector. It
		// should spin rpm * 6 / 60 per frame.
		MotorScript.donmeAcisi = 4;
		Do("speed Car 10", "frame");
		var mesh = Program.Named("MeshFL").transform;
		Assert.Equal(0.4f, mesh.position.y, 4);
		float rpm = Get<WheelCollider>("WheelFL").rpm;
		Assert.Equal(rpm * 6 / 60, Get<wheelAlign>("MeshFL").RotationValue, 3);
		var ahead = mesh.rotation * new Vector3(0, 0, 1);
		Assert.Equal(4, System.MathF.Atan2(ahead.x, ahead.z) * 180 / System.MathF.PI, 3);
	}

	[Fact]
	public void WheelMeshHangsWithoutGroundAndSpinsFasterUnderPower () {
		Level();
		// With the terrain sunk the wheels leave the ground, so the mesh hangs at 0.3. Under power
		// it spins rpm * 36 / 60 per frame, six times the grounded rate.
		Program.Named("Terrain").transform.position = new Vector3(0, -10, 0);
		Do("speed Car 10", "touch 0 Stationary 1152 108", "frame 2");
		float before = Get<wheelAlign>("MeshRL").RotationValue;
		Do("frame");
		Assert.Equal(0.3f, Program.Named("MeshRL").transform.position.y, 4);
		Assert.Equal(Get<WheelCollider>("WheelRL").rpm * 36 / 60, Get<wheelAlign>("MeshRL").RotationValue - before, 2);
	}
}
