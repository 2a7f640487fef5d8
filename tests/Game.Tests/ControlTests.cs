/*
 * Checks the level's touch controls (steering wheel, fixed and dynamic joysticks, rudder) and
 * GuiAlign's scaling. Each check feeds Program.Run commands and reads back drawn textures,
 * component fields and the scripts' static results. Touches last for one frame only, so every
 * touch command is followed by a frame before anything is checked. Screen positions use 1280 by
 * 720 pixels with y up, while the asserted rects are in GUI space with y down.
 */
using UnityEngine;
using Xunit;
using static Play;

public class ControlTests {
	[Fact]
	public void SteeringWheelTurnsWithTheFingerAndReturnsWhenReleased () {
		Level();
		Do("touch 0 Began 144 250", "frame", "touch 0 Moved 250 144", "frame");
		Assert.Equal(60, Drawn("direksiyon").rotation, 3);
		Do("touch 0 Stationary 250 144", "frame", "touch 0 Stationary 250 144", "frame");
		Assert.Equal(7.5f, MotorScript.donmeAcisi);
		Assert.Equal(5, Get<WheelCollider>("WheelFL").steerAngle);
		// The release frame itself does not turn the wheel back. The next 6 frames of 1/60 s take
		// it from 60 to 40, which fits a return of 200 degrees a second.
		Do("touch 0 Ended 250 144", "frame", "frame 6");
		Assert.Equal(40, Drawn("direksiyon").rotation, 2);
	}

	[Fact]
	public void SteeringWheelIgnoresTheCentreStopsAtItsLimitAndSnapsToZero () {
		Level();
		Do("touch 0 Began 144 250", "frame", "touch 0 Moved 150 150", "frame");
		// A finger moved near the wheel's centre leaves the rotation at 0.
		Assert.Equal(0, Drawn("direksiyon").rotation);
		Do("touch 0 Moved 250 144", "frame");
		Assert.Equal(45, Drawn("direksiyon").rotation, 3);
		Do("touch 0 Moved 150 40", "frame");
		Assert.Equal(60, Drawn("direksiyon").rotation, 3);
		// At 200 degrees a second, 0.299 s removes 59.8 of the 60, leaving 0.2.
		Do("touch 0 Ended 150 40", "frame", "frame 1 0.299");
		Assert.Equal(0.2f, Drawn("direksiyon").rotation, 2);
		Do("frame 1 0.01");
		// A 0.01 s step would carry the wheel past zero, and it ends exactly at 0.
		Assert.Equal(0, Drawn("direksiyon").rotation);
	}

	[Fact]
	public void JoystickFollowsTheFingerWithinItsRadius () {
		Level();
		Assert.Equal(new Rect(128, 128, 128, 128), Get<Joystick>("Joystick").joystickRect);
		// (192, 528) is the stick's centre: GUI y 192 is 720 - 192 = 528 with y up. Moving by
		// (+64, -32) over the 128-pixel stick gives 0.5 and -0.25.
		Do("touch 0 Began 192 528", "frame", "touch 0 Moved 256 496", "frame");
		Assert.Equal(0.5f, Joystick.sonuc.x);
		Assert.Equal(-0.25f, Joystick.sonuc.y);
		Do("touch 0 Moved 592 528", "frame");
		// An offset of 400 is clamped to 1, and the knob is drawn 128 pixels right, at 256.
		Assert.Equal(1, Joystick.sonuc.x);
		Assert.Equal(256, Drawn("joystick").rect.x);
		Do("frame");
		// With no touch in the frame, the result falls back to 0.
		Assert.Equal(0, Joystick.sonuc.x);
		// A second, idle stick leaves the held one's result.
		var idle = Program.Named("Joystick").AddComponent<Joystick>();
		idle.id = 1;
		idle.dinamikKonumlandir = true;
		Do("touch 0 Began 192 528", "frame", "touch 0 Moved 256 496", "frame");
		Assert.Equal(0.5f, Joystick.sonuc.x);
	}

	[Fact]
	public void JoystickAxisModesHoldTheOtherAxis () {
		Level();
		var stick = Get<Joystick>("Joystick");
		stick.hareketEkseni = HareketModu.SadeceX;
		Do("touch 0 Began 192 528", "frame", "touch 0 Moved 256 464", "frame");
		Assert.Equal(0.5f, Joystick.sonuc.x);
		Assert.Equal(0, Joystick.sonuc.y);
		stick.hareketEkseni = HareketModu.SadeceY;
		Do("touch 0 Moved 256 464", "frame");
		Assert.Equal(0, Joystick.sonuc.x);
		Assert.Equal(-0.5f, Joystick.sonuc.y);
	}

	[Fact]
	public void JoystickRectFollowsItsCorner () {
		// Bottom corners give y 720 - 128 - 128 = 464, and right corners give x 1280 - 128 - 128 =
		// 1024.
		foreach (var (corner, x, y) in new[] { (ReferansNoktasi.SolAlt, 128, 464), (ReferansNoktasi.SagAlt, 1024, 464), (ReferansNoktasi.SagUst, 1024, 128) }) {
			Build();
			Get<Joystick>("Joystick").referansNoktasi = corner;
			Do("frame");
			Assert.Equal(new Rect(x, y, 128, 128), Get<Joystick>("Joystick").joystickRect);
		}
	}

	[Fact]
	public void DynamicJoystickAppearsOnlyOnItsHalfAndFadesIn () {
		Build();
		Get<Joystick>("Joystick").dinamikKonumlandir = true;
		// x 900 lies on the right half of the 1280-pixel screen, so this stick ignores that touch.
		Do("frame", "touch 0 Began 900 300", "frame", "touch 0 Moved 964 300", "frame");
		Assert.Equal(0, Joystick.sonuc.x);
		Assert.Equal(0, Drawn("joystick").alpha);
		Do("touch 1 Began 300 300", "frame", "touch 1 Moved 364 300", "frame");
		// The rect is centred on the first touch: x 300 - 64 = 236, and y 720 - 300 = 420 in GUI
		// space, minus 64, gives 356.
		Assert.Equal(new Rect(236, 356, 128, 128), Get<Joystick>("Joystick").joystickRect);
		Assert.Equal(0.5f, Joystick.sonuc.x);
		Assert.Equal(10 / 60f, Drawn("joystick").alpha, 4);
	}

	[Fact]
	public void RudderAppearsOnTheRightHalfAndReportsItsOwnResult () {
		Level();
		// Finger 0 at x 400 is on the left half and does not move the rudder. Finger 1 moving up
		// 100 pixels gives 100 / 128.
		Do("touch 0 Began 400 500", "touch 1 Began 1000 500", "frame", "touch 1 Moved 1000 600", "frame");
		Assert.Equal(0, Rudder.sonuc.x);
		Assert.Equal(100 / 128f, Rudder.sonuc.y);
		Do("frame");
		Assert.Equal(0, Rudder.sonuc.y);
		var idle = Program.Named("Rudder").AddComponent<Rudder>();
		idle.dinamikKonumlandir = true;
		Do("touch 1 Began 1000 500", "frame", "touch 1 Moved 1000 600", "frame");
		Assert.Equal(100 / 128f, Rudder.sonuc.y);
	}

	[Fact]
	public void FixedRudderTakesItsSizeAndMarginsInPercent () {
		Build();
		var rudder = Get<Rudder>("Rudder");
		rudder.dinamikKonumlandir = false;
		rudder.referansNoktasi = ReferansNoktasim.SagUst;
		Do("frame");
		// The numbers fit 15 percent: size and top margin are 0.15 * 720 = 108, and the right
		// margin is 0.15 * 1280 = 192, so x = 1280 - 192 - 108 = 980.
		Assert.Equal(new Rect(980, 108, 108, 108), rudder.joystickRect);
		// 1034 and 558 are the rect's centre, 980 + 54 and 720 - (108 + 54). A move to x 1300 is
		// clamped to 1.
		Do("touch 0 Began 1034 558", "frame", "touch 0 Moved 1300 558", "frame");
		Assert.Equal(1, Rudder.sonuc.x);
	}

	[Fact]
	public void GuiAlignSetsTheHeightFromTheScreenAspect () {
		Level();
		// 0.1 * 1280 / 720 is about 0.1778; with reverse set, the same value comes out negative.
		Assert.Equal(0.1f * 1280 / 720, Program.Named("GuiAlign").transform.localScale.y, 5);
		Build();
		Get<GuiAlign>("GuiAlign").reverse = true;
		Do("frame");
		Assert.Equal(-0.1f * 1280 / 720, Program.Named("GuiAlign").transform.localScale.y, 5);
	}
}
