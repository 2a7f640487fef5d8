/*
 * Build is what Engine.Load calls after clearing the scene. Every new GameObject adds itself to
 * Engine.scene, so the order of creation here is the order in which scripts start and update. A
 * level gets a car with four wheels, its touch controls and HUD, a pause panel and end buttons,
 * and track objects spread along z. Scripts get their references through direct field assignments
 * rather than lookups. The level index is passed on to Retry and NextLevelGame.
 */
using UnityEngine;

// The host's part: the objects of each scene, placed as the game places them, with blank placeholder
// textures and plain inspector values. Scene 0 is the menu; every other index is a level.
public static class Scenes {
	public static void Build (int level) {
		// The menu has just these four objects.
		if (level == 0) {
			new GameObject("StartScene").AddComponent<StartScene>();
			new GameObject("Start").AddComponent<Start>();
			new GameObject("Next").AddComponent<Next>();
			new GameObject("LockBlocks").AddComponent<LockBlocks>();
			return;
		}
		// The "Terrain" tag is what Physics.Raycast looks for, putting the ground at y 0.
		new GameObject("Terrain") { tag = "Terrain" };
		var car = new GameObject("Car") { tag = "Player" };
		car.transform.position = new Vector3(0, 0.5f, 0);
		car.AddComponent<Rigidbody>().mass = 1000;
		car.AddComponent<AudioSource>();
		Child("MudEffect", car);
		Child("GameOver", car);
		var com = Child("Com", car);
		com.transform.localPosition = new Vector3(0, -0.5f, 0);
		string[] names = { "FL", "FR", "RL", "RR" };
		var wheels = new WheelCollider[4];
		for (int i = 0; i < 4; i++) {
			var w = Child("Wheel" + names[i], car);
			// Even indexes go left and the first two go front: FL (-1, 1.5), FR (1, 1.5), RL (-1,
			// -1.5), RR (1, -1.5).
			w.transform.position = new Vector3(i % 2 == 0 ? -1 : 1, 0.5f, i < 2 ? 1.5f : -1.5f);
			wheels[i] = w.AddComponent<WheelCollider>();
			wheels[i].radius = 0.4f;
			// The ground ray reaches radius plus suspension, 0.6, below the wheel at y 0.5, so it
			// touches the ground 0.5 below.
			wheels[i].suspensionDistance = 0.2f;
			var wheel = w.AddComponent<Wheel>();
			wheel.an = wheels[i];
			wheel.Side = 1;
			// The mesh objects are not children of the car, so the "speed" command's child loop
			// never reaches them.
			new GameObject("Mesh" + names[i]).AddComponent<wheelAlign>().CorrespondingCollider = wheels[i];
		}
		// An inset of (-50, -50, 100, 100) centres a 100-pixel square on the position. Gaz at
		// (0.9, 0.15) on 1280 by 720 covers x 1102 to 1202 and y 58 to 158.
		foreach (var name in new[] { "Gaz", "Fren", "Shift", "Light", "Hand" }) new GameObject(name).AddComponent<GUITexture>().pixelInset = new Rect(-50, -50, 100, 100);
		// These lookups succeed because the objects were just made and are active.
		GameObject.Find("Gaz").transform.position = new Vector3(0.9f, 0.15f, 0);
		GameObject.Find("Fren").transform.position = new Vector3(0.75f, 0.15f, 0);
		GameObject.Find("Hand").transform.position = new Vector3(0.6f, 0.15f, 0);
		GameObject.Find("Shift").transform.position = new Vector3(0.9f, 0.4f, 0);
		GameObject.Find("Light").transform.position = new Vector3(0.9f, 0.6f, 0);
		new GameObject("ShiftText").AddComponent<GUIText>();
		new GameObject("SpeedoMeter").AddComponent<GUIText>();
		new GameObject("Smoke").AddComponent<ParticleEmitter>();
		new GameObject("Direksiy").AddComponent<Direksiy>().direksiyonTexture = Blank("direksiyon");
		var motor = car.AddComponent<MotorScript>();
		motor.steerMax = 5;
		motor.motorMax = 300;
		motor.brakeMax = 1000;
		motor.maxSpeed = 100;
		motor.Com = com.transform;
		motor.frontWheel1 = wheels[0];
		motor.frontWheel2 = wheels[1];
		motor.rearWheel1 = wheels[2];
		motor.rearWheel2 = wheels[3];
		motor.HeadLight1 = Lamp("HeadLight1");
		motor.HeadLight2 = Lamp("HeadLight2");
		motor.BackLight1 = Lamp("BackLight1");
		motor.BackLight2 = Lamp("BackLight2");
		motor.Dirt = new GameObject("Dirt");
		var hand = car.AddComponent<HandBrake>();
		hand.Wheel1 = wheels[0];
		hand.Wheel2 = wheels[1];
		hand.Wheel3 = wheels[2];
		hand.Wheel4 = wheels[3];
		// Fixed in the top-left corner, 128 pixels in from each edge.
		var stick = new GameObject("Joystick").AddComponent<Joystick>();
		stick.joystickTexture = Blank("joystick");
		stick.hareketEkseni = HareketModu.XileY;
		stick.referansNoktasi = ReferansNoktasi.SolUst;
		stick.yuzdeSistemiKullanUzaklik = false;
		// Placed where a finger first lands on the right half.
		var rudder = new GameObject("Rudder").AddComponent<Rudder>();
		rudder.joystickTexture = Blank("rudder");
		rudder.hareketEkseni = HareketModum.XileY;
		rudder.dinamikKonumlandir = true;
		rudder.id = 1;
		var pause = new GameObject("PauseMenu");
		pause.AddComponent<PauseMenu>();
		Child("PausePanel", pause);
		var panel = new GameObject("buttons");
		panel.AddComponent<buttons>();
		// Retry gets this scene's index and NextLevelGame the one after, for example 2 when
		// building level 1.
		Child("Retry", panel).AddComponent<Retry>().CurrentKod = level;
		Child("mainMenu", panel).AddComponent<mainMenu>();
		Child("NextLevelGame", panel).AddComponent<NextLevelGame>().level = level + 1;
		var rock = new GameObject("Rock");
		rock.transform.position = new Vector3(0, 5, 120);
		// Without gravity the rock stays at y 5.
		rock.AddComponent<Rigidbody>().useGravity = false;
		rock.AddComponent<Rock>();
		new GameObject("Mist").AddComponent<Mist>();
		// Along the track from the car at z 0: mud at 40, the save point at 60, the rock at 120
		// and the destination at 200.
		var mud = new GameObject("Camur") { tag = "Camur" };
		mud.transform.position = new Vector3(0, 0, 40);
		mud.AddComponent<Camur>();
		// The tagged "Save" object and the SavePoint script sit on separate objects at the same
		// place.
		new GameObject("Save") { tag = "Save" }.transform.position = new Vector3(0, 0.5f, 60);
		new GameObject("SavePoint").AddComponent<SavePoint>().transform.position = new Vector3(0, 0.5f, 60);
		new GameObject("Destination").AddComponent<Destination>().transform.position = new Vector3(0, 0.5f, 200);
		var align = new GameObject("GuiAlign");
		// GuiAlign with DYOran 1 turns the y scale into 0.1 * 1280 / 720, as the tests check.
		align.transform.localScale = new Vector3(0.1f, 0.1f, 1);
		align.AddComponent<GuiAlign>().DYOran = 1;
	}

	static GameObject Child (string name, GameObject parent) {
		var child = new GameObject(name);
		// The parent setter only records the child in the parent's list; positions stay
		// independent.
		child.transform.parent = parent.transform;
		return child;
	}

	static GameObject Lamp (string name) {
		var lamp = new GameObject(name);
		lamp.AddComponent<Light>();
		return lamp;
	}

	static Texture2D Blank (string name) {
		// Only the name is set. GUI.DrawTexture records that name, which is how Print and the
		// tests tell drawings apart.
		return new Texture2D { name = name };
	}
}
