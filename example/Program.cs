// The start: plays the showroom and then a road test on the engine stand-in (stubs/), doing the host's part only:
// it creates the scene's objects as a scene would, sets their fields and gives the player's input. All that is
// printed is computed by the project's scripts.
using System;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
	static void Main()
	{
		// UTF-8 output lets the scripts' Korean messages print as written.
		Console.OutputEncoding = System.Text.Encoding.UTF8;
		Showroom();
		RoadTest();
	}

	// An inactive object, so the fields can be set before the scripts wake.
	static GameObject Obj(string name, Transform parent = null)
	{
		var g = new GameObject(name);
		// In the stub, AddComponent wakes a script only on an active object, so Awake and OnEnable
		// wait until the host calls SetActive(true) after wiring the fields.
		g.SetActive(false);
		g.transform.parent = parent;
		return g;
	}

	static MeshRenderer Part(Transform car, string path, int materials)
	{
		string[] names = path.Split('/');
		Transform t = car;
		// Each path segment reuses an existing child or creates one, so "LaFeDoorL/Door_L" builds
		// Door_L under a new LaFeDoorL.
		foreach (string n in names) t = t.Find(n) ?? new GameObject(n) { transform = { parent = t } }.transform;
		var r = t.gameObject.AddComponent<MeshRenderer>();
		var mats = new Material[materials];
		// Materials are named by path and slot, for example "LaFeDoorL/Door_L0" and
		// "LaFeDoorL/Door_L1".
		for (int i = 0; i < materials; i++) mats[i] = new Material { name = path + i };
		r.sharedMaterials = mats;
		return r;
	}

	// Cars with the parts their colouring reaches: a body, Ferrari's doors, LaFerrari's doors and spoiler.
	static GameObject[] Cars()
	{
		var cars = new GameObject[12];
		for (int i = 0; i < 12; i++)
		{
			cars[i] = new GameObject("Car" + i);
			Part(cars[i].transform, "body", 1);
		}
		Part(cars[10].transform, "Door_L", 1);
		Part(cars[10].transform, "Door_R", 1);
		Part(cars[11].transform, "LaFeDoorL/Door_L", 2);
		Part(cars[11].transform, "LaFeDoorR/Door_R", 2);
		Part(cars[11].transform, "Laferrari_Spoiler", 1);
		return cars;
	}

	// The colour buttons; CarSelectok reads a colour back by its green channel.
	static Image[] ColorButtons()
	{
		// Red and blue are fixed at 0.2 and 0.4, so the ten buttons differ only in green.
		float[] green = { 0.8235f, 0.1415f, 0.7255f, 0.3925f, 0.0735f, 0.1455f, 0.6155f, 0.1565f, 0f, 1f };
		var buttons = new Image[green.Length];
		for (int i = 0; i < green.Length; i++)
		{
			buttons[i] = new GameObject("Color" + i).AddComponent<Image>();
			buttons[i].color = new Color(0.2f, green[i], 0.4f);
		}
		return buttons;
	}

	static void Showroom()
	{
		Console.WriteLine("== Showroom ==");
		// Reset destroys the previous objects but leaves PlayerPrefs alone, so the road test can
		// read the car chosen here.
		EngineHost.Reset();
		var camera = Obj("MainCamera");
		camera.transform.position = new Vector3(0, 2, -6);
		var move = camera.AddComponent<cameraMoveTest>();
		move.target = new GameObject("Turntable").transform;
		var orbit = camera.AddComponent<MouseOrbit>();
		orbit.target = move.target;
		// With the orbit off at start, only cameraMoveTest turns the camera.
		orbit.enabled = false;
		// Placeholders fills every unset engine-type field, such as colormenu and the buttons that
		// Shown reads, with a hidden blank object.
		var demo = EngineHost.Placeholders(Obj("DemoManager").AddComponent<DemoManager>());
		demo.maincamera = camera;
		demo.cameramovetest = move;
		demo.MouseOrbit = demo.mouseorbit = orbit;
		demo.sportsCars = Cars();
		demo.colorButtons = ColorButtons();
		// Activating the camera wakes cameraMoveTest, whose OnEnable starts the turning coroutine.
		camera.SetActive(true);
		demo.gameObject.SetActive(true);
		// At the stub's 0.02 s frame time, one second is 50 frames.
		EngineHost.Run(1f);
		Shown(demo, "at start");

		demo.showNextCar();
		demo.showNextCar();
		Shown(demo, "next car twice");
		// The position is saved to tell afterwards whether CarSelect moved the camera.
		Vector3 before = camera.transform.position;
		demo.CarSelect();
		EngineHost.Run(2.5f);
		Console.WriteLine("  CarSelect: menu camera " + (move.enabled ? "moving" : "stopped") + ", orbit " + (orbit.enabled ? "on" : "off")
			+ ", camera home " + (camera.transform.position == before ? "no" : "yes"));
		Shown(demo, "after the fade");
		demo.CarSelectok();
		EngineHost.Run(2.5f);
		Console.WriteLine("  CarSelectok: saved carnum " + PlayerPrefs.GetInt("carnum") + ", carcolnum " + PlayerPrefs.GetInt("carcolnum")
			+ "; menu camera " + (move.enabled ? "moving" : "stopped"));
	}

	static void Shown(DemoManager demo, string when)
	{
		Console.WriteLine("  " + when + ": car " + demo.index + " shown " + demo.sportsCars[demo.index].activeSelf
			+ "; colour menu " + demo.colormenu.activeSelf + ", OK " + demo.CarSelectOkBtn.activeSelf + ", door " + demo.OpenDoorBtn.activeSelf
			+ ", spoiler " + demo.SpoilerBtn.activeSelf);
	}

	static void RoadTest()
	{
		Console.WriteLine("== Road test ==");
		EngineHost.Reset();
		// With the slider disabled, the lever is set at 556 only if a script has enabled it.
		var dash = EngineHost.Placeholders(Obj("GearSwich").AddComponent<GearSwich>());
		dash.slider.enabled = false;
		var test = EngineHost.Placeholders(Obj("SceneJuhang").AddComponent<SceneJuhang>());
		test.PanelAnim.name = "Panel";
		test.imt3 = dash;
		dash.imt4 = test;

		var car = Obj("Car");
		car.tag = "MainCar";
		// 1000 mono samples at 1000 Hz make a one-second engine clip.
		car.AddComponent<AudioSource>().clip = AudioClip.Create("Engine", 1000, 1, 1000, false);
		var carCollider = car.AddComponent<BoxCollider>();
		var drive = EngineHost.Placeholders(car.AddComponent<CarControleScriptAndroid>());
		drive.carnum = Cars();
		foreach (GameObject body in drive.carnum) body.transform.parent = car.transform;
		drive.colorButtons = ColorButtons();
		drive.gearRatio = new[] { 20, 40, 60, 90, 130, 180, 250, 400 };
		drive.imt2 = dash;
		drive.imt4 = test;
		drive.imt3 = Obj("SteeringWheel").AddComponent<SteeringWheel>();
		drive.imt6 = Obj("virtualjoystick").AddComponent<virtualjoystick>();
		dash.imt3 = drive;
		test.MainCar = car;

		drive.imt6.joystickRect = new Rect(1000, 400, 180, 270);
		var light = EngineHost.Placeholders(Obj("SignLightAniILBAN").AddComponent<SignLightAniILBAN>());
		var stopLine = Obj("StopLine").AddComponent<StopLinecolliderIlban>();
		stopLine.InColl = 11;
		stopLine.imt3 = dash;
		stopLine.imt4 = test;
		stopLine.imtS = light;
		var end = Obj("EndLane").AddComponent<End_Charo>();

		// Everything is activated together after wiring, so no script wakes with a link still
		// missing.
		foreach (Component c in new Component[] { dash, test, drive, drive.imt3, drive.imt6, light, stopLine, end }) c.gameObject.SetActive(true);
		// The first frame calls Start on each script.
		EngineHost.Frame();
		// The car index saved by the showroom's CarSelectok.
		int model = PlayerPrefs.GetInt("carnum");
		Console.WriteLine("  the showroom's car " + model + " on the road: shown " + drive.carnum[model].activeSelf);

		dash.keysw();
		drive.brakeenter();
		Step(drive, "key on, brake pressed");
		if (dash.slider.enabled) dash.slider.value = 3;
		dash.sidegearsw();
		drive.brakeexit();
		EngineHost.Run(1f);
		Step(drive, "lever D, parking brake off, brake released");
		// x 1030 lies in the stick frame's first column ((1030 − 1000) · 3 / 180 = 0.5, cut to 0);
		// the row comes from the flipped y.
		EngineHost.SetTouches(new Touch { fingerId = 1, position = new Vector2(1030, 280), phase = TouchPhase.Began });
		EngineHost.Frame();
		// Ending the touch frees the stick but keeps the gear it reached.
		EngineHost.SetTouches(new Touch { fingerId = 1, position = new Vector2(1030, 280), phase = TouchPhase.Ended });
		EngineHost.Frame();
		// No arguments clears all touches.
		EngineHost.SetTouches();
		drive.accelenter();
		EngineHost.Run(0.5f);
		// The host sets the car's speed and rear-wheel rpm itself, as the player's motion.
		drive.rb.velocity = new Vector3(0, 0, 5);
		drive.wheelRL.rpm = 100;
		EngineHost.Run(0.5f);
		Step(drive, "stick to gear 1, gas");
		drive.rb.velocity = new Vector3(0, 0, 8);
		EngineHost.Run(0.5f);
		Step(drive, "faster than gear 1 allows");

		// The touch starts 100 px above this point and moves to 100 px right of it, a clockwise
		// quarter turn in screen coordinates.
		var wheel = new Vector2(252, 138);
		EngineHost.SetTouches(new Touch { fingerId = 0, position = wheel + new Vector2(0, 100), phase = TouchPhase.Began });
		EngineHost.Frame();
		EngineHost.SetTouches(new Touch { fingerId = 0, position = wheel + new Vector2(100, 0), phase = TouchPhase.Moved });
		EngineHost.Run(0.1f);
		Step(drive, "wheel turned right");
		EngineHost.SetTouches(new Touch { fingerId = 0, position = wheel + new Vector2(100, 0), phase = TouchPhase.Ended });
		EngineHost.Frame();
		EngineHost.SetTouches();
		EngineHost.Run(1f);
		Step(drive, "wheel released");

		drive.accelexit();
		while (!light.Ilban_R.activeSelf) EngineHost.Frame();
		Console.WriteLine("  at " + Time.time.ToString("F0") + " s the light turns red (vPos " + light.vPos + ")");
		// Sending OnTriggerEnter with the car's collider stands for the car reaching the stop
		// line.
		stopLine.SendMessage("OnTriggerEnter", carCollider);
		EngineHost.Run(1f);
		Console.WriteLine("  stop line on red: panel " + test.PanelAnim.activeSelf + ", \"" + test.gamjumtxt.text + "\" " + test.gamjumtxt2.text
			+ ", score " + test.scoretext.text + ", time scale " + Time.timeScale);
		test.gamjumokwin();
		EngineHost.Frame();
		Console.WriteLine("  OK: panel " + test.PanelAnim.activeSelf + ", time scale " + Time.timeScale);

		end.SendMessage("OnTriggerEnter", carCollider);
		EngineHost.Frame();
		Console.WriteLine("  end lane: \"" + test.gamjumtxt.text + "\" " + test.gamjumtxt2.text + ", score " + test.scoretext.text);
	}

	static void Step(CarControleScriptAndroid drive, string what)
	{
		GearSwich dash = drive.imt2;
		// Only the first ten models have a light material here, so models 10 and 11 print no
		// texture name.
		Material[] lights = { drive.CarMaterial_0, drive.CarMaterial_1, drive.CarMaterial_2, drive.CarMaterial_3, drive.CarMaterial_4, drive.CarMaterial_5,
			drive.CarMaterial_6, drive.CarMaterial_7, drive.CarMaterial_8, drive.CarMaterial_9 };
		int model = PlayerPrefs.GetInt("carnum");
		// Adding 0f turns −0 into +0, so a straight wheel prints "0.0" and not "-0.0".
		Console.WriteLine("  " + what + ": speed " + drive.currentSpeed + ", gear " + drive.imt6.GearNum + ", torque " + drive.wheelRL.motorTorque.ToString("F0")
			+ ", steer " + (drive.wheelFL.steerAngle + 0f).ToString("F1") + ", lights " + (model < lights.Length ? lights[model].mainTexture?.name : "")
			+ ", lever " + dash.slider.value + (dash.GearMessage.activeSelf ? " (locked)" : "") + ", gearRwork " + drive.gearRwork
			+ ", engine " + (drive.EngAudioAcces.mute ? "muted" : "on"));
	}
}
