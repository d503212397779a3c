/*
 * Tests for the driving scene, which Car builds by hand. Car resets the engine host, stores the
 * chosen model under "carnum", creates the gear stick, car controller, steering wheel and
 * joystick, links them through their imt fields, and activates them only after an optional
 * callback has edited the scene. Each test then moves simulated time with Run, feeding touches or
 * the mouse through EngineHost between runs, and checks torques, steer angles, lights, scores and
 * positions. Run fails the test when anything printed during the run contains "Exception", so
 * exceptions that scripts log through Debug.LogException count as failures too.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The driving car: CarControleScriptAndroid with its wheel, gear stick and dashboard, the second
/// controller, skid marks, sensors and the minimap.</summary>
public class CarTests : Scene
{
	/// <summary>
	/// Set by Car (gear also by the second-car test) and read by KeyOn, Shift and the asserts, so
	/// those helpers need a Car call earlier in the same test.
	/// </summary>
	GearSwich gear;
	SteeringWheel wheel;
	virtualjoystick stick;

	static void Run(float seconds)
	{
		// Printed captures the output of the whole run, so one failing frame anywhere in the span
		// fails the test, and the assert message shows the output.
		string printed = Printed(() => EngineHost.Run(seconds));
		Assert.False(printed.Contains("Exception"), printed);
	}

	static Touch T(int id, float x, float y, TouchPhase phase)
	{
		// deltaPosition stays zero, so any movement has to show through the position given in a
		// later touch.
		return new Touch { fingerId = id, position = new Vector2(x, y), phase = phase };
	}

	/// <summary>The driving scene with the showroom's saved choice: dashboard, touch wheel, gear stick and the car.</summary>
	CarControleScriptAndroid Car(int model, Action<CarControleScriptAndroid> scene = null)
	{
		// Resetting first clears the objects of an earlier Car call, which matters for tests that
		// build the scene twice.
		EngineHost.Reset();
		PlayerPrefs.SetInt("carnum", model);
		gear = Add<GearSwich>();
		EngineHost.Placeholders(gear);
		gear.carenginAudio = Sound("starter", 0.5f);
		var car = Add<CarControleScriptAndroid>("MainCar");
		car.tag = "MainCar";
		car.gameObject.AddComponent<AudioSource>();
		EngineHost.Placeholders(car);
		car.carnum = new GameObject[12];
		for (int i = 0; i < 12; i++)
		{
			car.carnum[i] = Obj("car" + i);
			// Model 10 gets its doors directly under the model, and model 11 gets them under
			// LaFeDoorL and LaFeDoorR, plus a spoiler. Every other model has only a body.
			string[] parts = i == 10 ? new[] { "body", "Door_L", "Door_R" } : i == 11 ? new[] { "body", "LaFeDoorL/Door_L", "LaFeDoorR/Door_R", "Laferrari_Spoiler" } : new[] { "body" };
			foreach (string path in parts)
			{
				Transform t = car.carnum[i].transform;
				// Each path segment reuses an existing child or creates one under t, so
				// "LaFeDoorL/Door_L" builds both levels.
				foreach (string n in path.Split('/')) t = t.Find(n) ?? On(n, t).transform;
				// Two materials per part; the red-Ferrari test reads materials[0] of body and
				// Door_R.
				t.gameObject.AddComponent<MeshRenderer>().sharedMaterials = new[] { new Material(), new Material() };
			}
		}
		car.colorButtons = new Image[10];
		for (int i = 0; i < 10; i++)
		{
			car.colorButtons[i] = Add<Image>("colour" + i);
			// Each button gets its own red value (button 9 has r 0.9), so a colour taken from the
			// wrong button fails the equality checks.
			car.colorButtons[i].color = new Color(i / 10f, 0.5f, 0.5f, 1f);
		}
		// Speed bands per gear. A speed of 420 is above the last entry, 400, and the pedal test
		// expects gear 5, the last index.
		car.gearRatio = new[] { 20, 50, 90, 140, 200, 400 };
		car.imt2 = gear;
		gear.imt3 = car;
		car.imt3 = wheel = Add<SteeringWheel>("WheelControler");
		car.imt6 = stick = Add<virtualjoystick>();
		// Matches the gear slot coordinates above Shift: x 1000 to 1150, GUI y 400 to 550.
		stick.joystickRect = new Rect(1000, 400, 150, 150);
		// Runs before activation, so changes such as a PositionPark position are in place when the
		// car script starts.
		scene?.Invoke(car);
		// The car is activated last, after the controls it links to.
		foreach (Component c in new Component[] { gear, wheel, stick, car }) c.gameObject.SetActive(true);
		return car;
	}

	void KeyOn(float lever)
	{
		gear.keyswnum = 1;
		gear.sidegearswnum = 1;
		// Tests drive with 3 and set 1 before brakeexit, where the reverse light is expected.
		gear.slider.value = lever;
	}

	// Gear stick slots in screen pixels (y up): its frame is x 1000-1150, GUI y 400-550, i.e. screen y 170-320.
	void Shift(float x, float y)
	{
		EngineHost.SetTouches(T(3, x, y, TouchPhase.Began));
		// One 0.02 s run for the press and one for the lift. Clearing the touches afterwards
		// leaves no finger down for later runs.
		Run(0.02f);
		EngineHost.SetTouches(T(3, x, y, TouchPhase.Ended));
		Run(0.02f);
		EngineHost.SetTouches();
	}

	[Fact]
	public void Pedals_DriveAutomaticAndTruckInManualGears()
	{
		var car = Car(0);
		KeyOn(3);
		Run(0.02f);
		car.accelenter();
		Run(0.3f);
		Assert.True(car.MotorCo >= 0.8f); // ramped up by 0.08 a frame
		Assert.Equal(200f * car.MotorCo, car.wheelRL_AccentCar.motorTorque, 3);
		car.accelexit();
		car.rb.velocity = new Vector3(0, 0, 10);
		Run(0.04f); // the pitch follows the speed a frame later
		Assert.Equal(16f, car.wheelRL_AccentCar.motorTorque, 3);
		// Speed 10 gives 30 here, three per unit of velocity, as 140 gives 420 below.
		Assert.Equal(30, car.currentSpeed);
		// The assert expects 1 plus the speed's place in its band: speed 30 in the 20 to 50 band
		// gives (30-20)/(50-20) = 10/30. Likewise, 420 in the 200 to 400 band gives 220/200.
		Assert.Equal(1f + 10f / 30f, car.AudioAcces.pitch, 3);
		car.rb.velocity = new Vector3(0, 0, 140); // 420, above the last gear's 400
		Run(0.04f);
		Assert.Equal(5, car.gear);
		Assert.Equal(1f + 220f / 200f, car.AudioAcces.pitch, 3);

		car = Car(1);
		KeyOn(3);
		Shift(1025, 300); // top left: first gear, kept after the finger lifts
		Assert.Equal(1, stick.GearNum);
		car.cluchienter();
		Run(0.02f);
		Assert.Equal(200f * 0.2f * 0.8f, car.wheelRL_Cars.motorTorque, 3);
	}

	[Fact]
	public void Pedals_TruckTorqueCutAboveTheGearsWindowAndInNeutral()
	{
		var car = Car(1);
		KeyOn(3);
		Shift(1025, 300);
		car.accelenter();
		car.rb.velocity = new Vector3(0, 0, 10); // 30, over first gear's 20
		Run(0.3f);
		// 30 is above first gear's 20, so no torque.
		Assert.Equal(0f, car.wheelRL.motorTorque);
		Shift(1025, 190); // bottom left: second gear, up to 30
		Assert.Equal(2, stick.GearNum);
		Assert.Equal(200f * car.MotorCo, car.wheelRL.motorTorque, 3);
		Assert.True(car.wheelRL.motorTorque > 0f);
		Shift(1125, 245); // middle row: neutral
		Assert.Equal(0, stick.GearNum);
		Assert.Equal(0f, car.wheelRL.motorTorque);
	}

	[Fact]
	public void Pedals_BrakeAndReverseLightsAndStarterMute()
	{
		var car = Car(0);
		Run(0.02f);
		Assert.True(car.EngAudioAcces.mute);
		gear.keysw();
		Run(0.3f);
		// The starter's Sound was given 0.5 in Car: 0.3 s is inside that and 0.6 s is past it.
		Assert.True(car.EngAudioAcces.mute); // starter still sounding
		Run(0.3f);
		Assert.False(car.EngAudioAcces.mute);
		car.brakeenter();
		Assert.Same(car.AccentbrakeLig, car.CarMaterial_0.mainTexture);
		Run(0.1f);
		Assert.Equal(200f, car.wheelFL.brakeTorque);
		gear.slider.value = 1;
		car.brakeexit();
		Assert.Same(car.AccentreverseLig, car.CarMaterial_0.mainTexture);
	}

	[Fact]
	public void ChosenCar_TheSavedBusIsShownAndDriven()
	{
		var car = Car(2);
		Assert.True(car.carnum[2].activeSelf);
		Assert.False(car.carnum[0].activeSelf);
		Assert.Same(car.wheelFL_Bus, car.wheelFL);
		Assert.Same(car.wheelRR_Bus, car.wheelRR);
		Assert.True(car.BusWheels.activeSelf && car.BusWheelsColl_1.activeSelf && car.BusWheelsColl_4.activeSelf);
		Assert.False(car.CarWheels.activeSelf);
		KeyOn(3);
		car.brakeenter();
		Assert.Same(car.BusbrakeLig, car.CarMaterial_2.mainTexture);
		Run(0.1f);
		Assert.Equal(200f, car.wheelRL_Bus.brakeTorque);
	}

	[Fact]
	public void ChosenCar_RedFerrariPaintedAndBackFromParking()
	{
		PlayerPrefs.SetInt("FerrariCol", 1);
		PlayerPrefs.SetInt("carcolnum", 2);
		var exit = Add<ParkingExit>();
		exit.gameObject.SetActive(true);
		// A collider on an object named MainCar is what triggers ParkingExit before the car scene
		// is built.
		exit.SendMessage("OnTriggerEnter", On("MainCar").AddComponent<BoxCollider>());
		var car = Car(10, c => c.PositionPark.transform.position = new Vector3(5, 0, 7));
		Assert.Same(car.FerrariRed, car.FerrariMat.material);
		Assert.Same(car.FerrariRed, car.FerrariMat2.material);
		Color red = car.colorButtons[9].color;
		Assert.Equal(red, car.carnum[10].transform.Find("body").GetComponent<MeshRenderer>().materials[0].color);
		Assert.Equal(red, car.carnum[10].transform.Find("Door_R").GetComponent<MeshRenderer>().materials[0].color);
		Assert.Same(car.wheelFL_FerrariCar, car.wheelFL);
		Assert.True(car.FerrariWheels.activeSelf);
		// The earlier parking exit makes the car start at PositionPark, which the callback set to
		// (5, 0, 7).
		Assert.Equal(new Vector3(5, 0, 7), car.transform.position);
		car = Car(10, c => c.PositionPark.transform.position = new Vector3(5, 0, 7));
		Assert.Equal(Vector3.zero, car.transform.position); // the drive after that starts at its own place
	}

	[Fact]
	public void Steering_TouchWheelTurnsTheFrontWheelsAndCentresBySpeed()
	{
		var car = Car(0);
		// The wheel's frame is GUI (124, 454, 256, 256): its centre is screen (252, 138).
		EngineHost.SetTouches(T(1, 252, 238, TouchPhase.Began));
		Run(0.02f);
		// The touch moves from 100 px above the centre to 100 px right of it, which is a 90 degree
		// turn.
		EngineHost.SetTouches(T(1, 352, 138, TouchPhase.Moved)); // a quarter turn clockwise
		Run(0.04f);
		Assert.Equal(90f, car.imt3.wheelAngle, 3);
		Assert.Equal(90f * 6f / 110f, car.wheelFL.steerAngle, 3);
		Assert.Equal(car.wheelFL.steerAngle, car.wheelFR_AccentCar.steerAngle);
		EngineHost.SetTouches(T(1, 352, 138, TouchPhase.Ended));
		Run(0.02f);
		EngineHost.SetTouches();
		Run(0.5f);
		Assert.Equal(90f, car.imt3.wheelAngle, 3); // standing still it stays turned
		car.rb.velocity = new Vector3(0, 0, 10);
		Run(0.5f);
		// At speed the wheel returns to centre, and the front wheels end straight.
		Assert.Equal(350f, car.imt3.wheelReleasedSpeed);
		Assert.Equal(0f, car.wheelFL.steerAngle);
	}

	[Fact]
	public void Steering_MouseWheelClampsAndCentres()
	{
		var desk = Add<Direksiyon>();
		desk.maksimumDonusAcisi = 60f;
		desk.gameObject.SetActive(true);
		EngineHost.mousePosition = new Vector3(252, 238, 0);
		EngineHost.SetMouseButton(0, true);
		Run(0.02f);
		EngineHost.mousePosition = new Vector3(352, 138, 0);
		Run(0.02f);
		// The same 90 degree drag clamps to the 60 maximum, with the sign negative for clockwise
		// in this script.
		Assert.Equal(-60f, desk.EgimiAl());
		EngineHost.SetMouseButton(0, false);
		Run(0.02f);
		Run(0.2f);
		// -60 + 200 × 0.2 = -20.
		Assert.Equal(-20f, desk.EgimiAl(), 3); // 200 a second
		Run(0.12f);
		// A further 0.12 s would give +4 at 200 a second, so the wheel has to stop at zero instead
		// of passing it.
		Assert.Equal(0f, desk.EgimiAl());
	}

	[Fact]
	public void Steering_BirdBanksAndTurnsWithTheTouchWheel()
	{
		var touchWheel = Add<DireksiyonAndroid>("WheelControler");
		var bird = Add<KusHareket>("Bird");
		touchWheel.gameObject.SetActive(true);
		bird.gameObject.SetActive(true);
		EngineHost.SetTouches(T(1, 252, 238, TouchPhase.Began));
		Run(0.02f);
		EngineHost.SetTouches(T(1, 152, 138, TouchPhase.Moved)); // anticlockwise
		Run(0.02f);
		// From above the centre to its left is an anticlockwise quarter turn, read as +90.
		Assert.Equal(90f, touchWheel.EgimiAl(), 3);
		Assert.Equal(90f * 6f / 50f, bird.transform.eulerAngles.z, 2);
		float yaw = bird.transform.eulerAngles.y;
		Run(0.2f);
		Assert.InRange(yaw - bird.transform.eulerAngles.y, 4.3f, 4.5f); // 0.45 a frame about its banked axis
		Assert.True(bird.transform.position.z > 0f && bird.transform.position.y == 0f);
	}

	[Fact]
	public void SecondCar_TouchWheelPedalsLeverAndLights()
	{
		gear = Add<GearSwich>();
		EngineHost.Placeholders(gear);
		gear.gameObject.SetActive(true);
		var car = Add<CarControleScriptAndroid2>("Car2");
		car.gameObject.AddComponent<Rigidbody>();
		EngineHost.Placeholders(car);
		car.backLightObject1.AddComponent<MeshRenderer>();
		car.backLightObject2.AddComponent<MeshRenderer>();
		gear.imt2 = car;
		car.gameObject.SetActive(true);
		// Frame GUI (30, 405, 300, 300): centre screen (180, 165).
		EngineHost.SetTouches(T(2, 180, 265, TouchPhase.Began));
		Run(0.02f);
		EngineHost.SetTouches(T(2, 280, 165, TouchPhase.Moved));
		car.wheelRL.rpm = 100;
		car.accelenter();
		Run(0.04f);
		// The second car's wheel frame is at GUI (30, 405, 300, 300); this assert expects 90 ×
		// 6/80 for the same quarter turn.
		Assert.Equal(90f * 6f / 80f, car.wheelFL.steerAngle, 3);
		Assert.Equal(24f, car.wheelRR.motorTorque, 3);
		Assert.Equal(24f, car.spinAngle, 3);
		// The 0.3 drop equals the WheelCollider stub's default suspensionDistance.
		Assert.Equal(car.wheelFL.transform.position - new Vector3(0, 0.3f, 0), car.wheelFLTrans.position);
		gear.keyswnum = 1;
		car.brakeenter();
		Assert.Same(car.brakeLightMaterial, car.backLightObject1.GetComponent<Renderer>().material);
		Assert.True(car.brakelight2.enabled);
		Run(0.02f);
		Assert.Equal(200f, car.wheelRL.brakeTorque);
		gear.slider.value = 1;
		car.brakeexit();
		Assert.Same(car.idleLightMaterial, car.backLightObject2.GetComponent<Renderer>().material);
		car.accelenter();
		Run(0.02f);
		Assert.Equal((0f, 0f), (car.wheelRL.brakeTorque, car.wheelRR.brakeTorque)); // released, it drives again
		// With the lever at 1 the same pedal gives negative torque.
		Assert.Equal(-24f, car.wheelRR.motorTorque, 3);
	}

	[Fact]
	public void Skid_SlippingWheelMarksAndDeducts21Once()
	{
		var car = Car(0);
		var judge = Add<SceneJuhang>();
		EngineHost.Placeholders(judge);
		judge.MainCar = car.gameObject;
		judge.gamjum = Sound("gamjum", 1f);
		judge.gameObject.SetActive(true);
		var hub = Add<WheelCollider>("WheelRL");
		hub.isGrounded = true;
		// A grounded hit with sideways slip is what makes the skid script lay marks.
		hub.groundHit = new WheelHit { sidewaysSlip = 0.5f, point = new Vector3(1, 0, 2) };
		var skid = hub.gameObject.AddComponent<SkiddingScript2>();
		EngineHost.Placeholders(skid);
		hub.gameObject.SetActive(true);
		Run(0.1f);
		Assert.NotNull(GameObject.Find("Mark"));
		Assert.Equal(100, judge.score);
		Run(1f);
		Assert.Equal(93, judge.score); // once: the penalty panel stops time
		Assert.Equal("-7점", judge.gamjumtxt2.text);
		// Renaming the existing marks means later Find("Mark") calls see only marks made
		// afterwards.
		for (GameObject mark; (mark = GameObject.Find("Mark")) != null;) mark.name = "Old";
		Run(0.5f);
		Assert.Null(GameObject.Find("Mark")); // no physics steps, so no marks, while time is stopped
		// The wheel is lifted as well, so that no new marks are made during the 4.1 s wait.
		judge.gamjumokwin();
		hub.isGrounded = false;
		Run(4.1f);
		Assert.Null(GameObject.Find("Old")); // each mark goes after destroyAfter
		Assert.Equal(93, judge.score);
	}

	[Fact]
	public void Sensors_CarAheadAndCrashIntoAICar()
	{
		var car = Car(0);
		car.gameObject.AddComponent<BoxCollider>(); // its own body does not block its sensor
		car.TagVar = 1;
		var ai = On("AI");
		ai.tag = "AI";
		var box = ai.AddComponent<BoxCollider>();
		// The AI car is 5 units straight ahead of the car, which drives towards it.
		ai.transform.position = new Vector3(0, 0, 5);
		car.rb.velocity = new Vector3(0, 0, 5);
		Run(0.04f);
		// A car ahead while not braking costs 10 points.
		Assert.Equal(90, gear.score);
		car.brakeenter();
		Run(0.1f);
		Assert.Equal(90, gear.score); // braking: no penalty
		// A crash into the AI car plays the crash sound once and takes the score to 0.
		car.gameObject.SendMessage("OnCollisionEnter", new Collision { collider = box });
		Assert.Equal(1, car.CarCrash.playCount);
		Assert.Equal(0, gear.score);
	}

	[Fact]
	public void Minimap_PointFollowsTurnsAndPulses()
	{
		var car = Car(0);
		car.transform.position = new Vector3(100, 0, 300);
		// Yaw 90. The minimap rotation expected below is 270.
		car.transform.rotation = Quaternion.Euler(0, 90, 0);
		Run(1.1f);
		Assert.Equal(126f, car.MiniMapPoint.localPosition.x, 2);
		Assert.Equal(46f, car.MiniMapPoint.localPosition.y, 2);
		Assert.Equal(270f, car.MiniMapPoint.localRotation.eulerAngles.z, 2);
		float g = car.MiniMapPointImg.color.g;
		// The point's green falls while it pulses, and the next assert checks that it rises again.
		Assert.True(g < 0.6f);
		Run(0.1f);
		Assert.True(car.MiniMapPointImg.color.g > g); // back up after reaching half
	}
}
