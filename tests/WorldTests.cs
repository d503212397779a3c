/*
 * Exercises a driving game's world scripts by building them in code, filling their public fields
 * by reflection, stepping the engine host, and asserting on what becomes visible. Wire supplies
 * the scene objects a script expects. Signal builds and activates a light or walk sign, and Trace
 * steps it frame by frame, using State to record each change of vPos, lamps, texture offset and
 * walker with the second it began. Juhang assembles the road-test scene for the navigation and
 * course tests. Signal-timing tests set EngineHost.frameTime to 0.1 first, because Trace's frame
 * count and timestamps depend on it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.Water;
using Xunit;

/// <summary>Navigation, signals, course, map streaming, scenes, textures, water.</summary>
public class WorldTests : Scene
{
	/// <summary>Sets the script's unset scene fields as the scene would: objects (inactive), sounds, texts, animators, its own renderer.</summary>
	static T Wire<T>(T s) where T : Component
	{
		// Renderer and Material fields share one renderer: the first call adds a MeshRenderer with
		// a fresh material, and later calls find it through GetComponent, so a Material field gets
		// that renderer's sharedMaterial.
		Renderer Own()
		{
			Renderer r = s.GetComponent<Renderer>();
			if (r == null) (r = s.gameObject.AddComponent<MeshRenderer>()).sharedMaterial = new Material();
			return r;
		}
		// GetFields with no flags returns only public fields, so private fields are never filled.
		foreach (var f in s.GetType().GetFields())
		{
			// Fields the caller set beforehand are kept; value-type fields box to non-null and are
			// skipped too.
			if (f.GetValue(s) != null) continue;
			Type t = f.FieldType;
			object v = t == typeof(GameObject) ? Obj(f.Name)
				: t == typeof(AudioSource) ? Sound(f.Name)
				: t == typeof(Text) || t == typeof(Animator) ? On(f.Name).AddComponent(t)
				: t == typeof(Renderer) ? Own()
				: t == typeof(Material) ? (object)Own().sharedMaterial : null;
			// Fields of any other type stay null, so a test must assign them itself before
			// activating the script.
			if (v != null) f.SetValue(s, v);
		}
		return s;
	}

	/// <summary>
	/// Invariant culture keeps the decimal point a dot whatever the machine's locale, so traces
	/// such as "0.21" match the expected strings.
	/// </summary>
	static string F(float v) => v.ToString(CultureInfo.InvariantCulture);

	/// <summary>A signal's state: vPos, its lit lamps, its texture offset, and the walking boy.</summary>
	static string State(MonoBehaviour s)
	{
		// The cast requires vPos to be a float field; it leads every state string.
		var parts = new List<string> { F((float)s.GetType().GetField("vPos").GetValue(s)) };
		GameObject boy = null;
		foreach (var f in s.GetType().GetFields())
			if (f.GetValue(s) is GameObject g) { if (f.Name == "BlueBoy") boy = g; else if (g.activeSelf) parts.Add(g.name); }
		Renderer r = s.GetComponent<Renderer>();
		// The offset is written as "x,y", e.g. "0.5,0" for a sign whose texture is shifted half a
		// tile.
		if (r != null) parts.Add(F(r.sharedMaterial.mainTextureOffset.x) + "," + F(r.sharedMaterial.mainTextureOffset.y));
		if (boy != null)
			parts.Add(!boy.activeSelf ? "away" : ((Animator)s.GetType().GetField("BoyWalkAnim").GetValue(s)).GetBool("WALK") ? "walks" : "stands");
		return string.Join(" ", parts);
	}

	/// <summary>Runs the scene and lists each state of the signal with the second it began.</summary>
	static string Trace(MonoBehaviour s, float seconds)
	{
		var log = new List<string>();
		string last = null;
		// With seconds 100 and frameTime 0.1 the loop runs 1001 times: index 0 only samples the
		// starting state, and each later index advances one frame first.
		for (int i = 0; i <= (int)Math.Round(seconds / EngineHost.frameTime); i++)
		{
			if (i > 0) EngineHost.Frame();
			string st = State(s);
			// Only changes are logged, tagged with Time.time rounded to the whole second, e.g.
			// "Ilban_G@0" then "Ilban_R_Y@20".
			if (st != last) log.Add(st + "@" + Math.Round(Time.time));
			last = st;
		}
		return string.Join("; ", log);
	}

	static MonoBehaviour Signal(Type type, float? vPos = null)
	{
		var s = Wire((MonoBehaviour)Obj(type.Name).AddComponent(type));
		// vPos is written while the object is still inactive, so the script has it before
		// SetActive(true) below.
		if (vPos.HasValue) type.GetField("vPos").SetValue(s, vPos.Value);
		s.gameObject.SetActive(true);
		return s;
	}

	/// <summary>The road-test scene: SceneJuhang with its car, panel, texts, sounds and navigation image.</summary>
	static SceneJuhang Juhang()
	{
		var j = Add<SceneJuhang>();
		// imt3 is assigned before Wire because Wire fills only GameObject, sound, text, animator,
		// renderer and material fields.
		j.imt3 = Add<GearSwich>();
		Wire(j);
		// The tag lets the scene's scripts tell the player's car from other colliders.
		j.MainCar.tag = "MainCar";
		j.MainCar.SetActive(true);
		j.navi2.AddComponent<RawImage>();
		j.gameObject.SetActive(true);
		return j;
	}

	[Fact]
	public void Navi2_ShowsTheArrowAndSaysTheTurn()
	{
		var j = Juhang();
		var cases = new (int navi, int navi2, int dist, Rect arrow, AudioSource voice)[]
		{
			(1, 4, 300, j.uvRect3, j.Left_300), (1, 3, 100, j.uvRect6, j.Left_100), (2, 4, 10, j.uvRect1, j.Right_10),
			(2, 3, 300, j.uvRect4, j.Right_300), (3, 4, 100, j.uvRect2, j.Str_100), (3, 3, 10, j.uvRect5, j.Str_10),
			(4, 4, 300, j.uvRect3, j.Uturn_300),
		};
		// Every AudioSource field is collected so each case can prove that exactly one voice
		// played, not just that the expected one did.
		var voices = typeof(SceneJuhang).GetFields().Where(f => f.FieldType == typeof(AudioSource)).Select(f => (AudioSource)f.GetValue(j)).ToArray();
		foreach (var c in cases)
		{
			// Hiding navi2 first makes the activeSelf check show that this call to Navi2 turned it
			// on.
			j.navi2.SetActive(false);
			j.NaviVar = c.navi; j.Navi2Var = c.navi2; j.NaviDistance = c.dist;
			int before = c.voice.playCount, all = voices.Sum(v => v.playCount);
			j.SendMessage("Navi2");
			Assert.True(j.navi2.activeSelf);
			Assert.Equal(c.arrow, j.Navi2RawImg.uvRect);
			Assert.Equal(before + 1, c.voice.playCount);
			Assert.Equal(all + 1, voices.Sum(v => v.playCount));
		}
		// A Navi2Var outside the listed cases must leave the navigation image hidden.
		j.Navi2Var = 11;
		j.SendMessage("Navi2");
		Assert.False(j.navi2.activeSelf);
	}

	[Theory]
	[InlineData(typeof(SignLightAniILBAN), 0f, 100, "0.21 Ilban_G@0; 0.01 Ilban_R_Y@20; 0.415 Ilban_R_Left@24; 0.6 Ilban_Y@44; 0.79 Ilban_R@48; 0.21 Ilban_G@96")]
	[InlineData(typeof(SignLightAniDONGSI1), 0f, 100, "0.78 Ilban_R@0; 0.345 Dongsi_Left_G@48; 0.56 Ilban_Y@68; 0.78 Ilban_R@72")]
	[InlineData(typeof(SignLightAniDONGSI2), 0f, 100, "0.78 Ilban_R@0; 0.345 Dongsi_Left_G@72; 0.56 Ilban_Y@92; 0.78 Ilban_R@96")]
	[InlineData(typeof(SignLightAniDONGSI_Ginung), 0.78f, 50, "0.78 0,0@0; 0.345 0,0.345@3; 0.56 0,0.56@23; 0.78 0,0.78@27; 0.345 0,0.345@47")]
	[InlineData(typeof(SignLightAni_3Way_L), 0f, 70, "0.125 HidenSignLeft_R_Left@0; 0.415 HidenSignLeft_Y@20; 0.71 HidenSignLeft_R@24; 0.125 HidenSignLeft_R_Left@64")]
	[InlineData(typeof(SignLightAni_3Way_L2), 0f, 90, "0.71 HidenSignLeft_R@0; 0.125 HidenSignLeft_G@24; 0.415 HidenSignLeft_Y@64; 0.71 HidenSignLeft_R@68; 0.125 HidenSignLeft_G@88")]
	public void TrafficLights_CycleTheirLampsAndVPos(Type light, float vPos, float seconds, string cycle)
	{
		// ILBAN's trace reads as: green from 0 s, red with yellow at 20 s, red with the left arrow
		// at 24 s, yellow at 44 s, red at 48 s, and green again at 96 s.
		EngineHost.frameTime = 0.1f;
		Assert.Equal(cycle, Trace(Signal(light, vPos), seconds));
	}

	[Theory]
	[InlineData(typeof(SignWalk), "0 walks@0; 0.5 HidenSignDown away@20; 0.5 HidenSignDown stands@86; 0 HidenSignUp walks@96")]
	[InlineData(typeof(SignWalk1), "0 0,0@0; 0.5 0.5,0@20; 0 0,0@96")]
	[InlineData(typeof(SignWalk2), "0.5 0,0@0; 0 0,0@3; 0.5 0.5,0@23; 0 0,0@99")]
	[InlineData(typeof(SignWalk_3Way_L), "0 HidenSignUp away@0; 0.5 HidenSignDown away@0; 0.5 HidenSignDown stands@34; 0 HidenSignUp walks@44; 0.5 HidenSignDown away@64; 0.5 HidenSignDown stands@98")]
	[InlineData(typeof(SignWalk_3Way_L2), "0.5 0,0@0; 0 0,0@3; 0.5 0.5,0@23; 0 0,0@67; 0.5 0.5,0@87")]
	[InlineData(typeof(SignWalk_3Way_L_2), "0 HidenSignUp away@0; 0 HidenSignUp walks@4; 0.5 HidenSignDown away@24; 0.5 HidenSignDown stands@58; 0 HidenSignUp walks@68; 0.5 HidenSignDown away@88")]
	[InlineData(typeof(SignWalk_4_1), "0.5 away@0; 0.5 stands@38; 0 HidenSignUp walks@48; 0.5 HidenSignDown away@68")]
	[InlineData(typeof(SignWalk_4_1_2), "0.5 0.5,0@0; 0 0,0@48; 0.5 0.5,0@68")]
	[InlineData(typeof(SignWalk_4_2), "0.5 away@0; 0.5 stands@62; 0 HidenSignUp walks@72; 0.5 HidenSignDown away@92")]
	[InlineData(typeof(SignWalk_4_2_2), "0.5 0.5,0@0; 0 0,0@72; 0.5 0.5,0@92")]
	[InlineData(typeof(SignWalk_Ginung), "0.5 0,0@0; 0 0,0@3; 0.5 0.5,0@23; 0 0,0@47; 0.5 0.5,0@67; 0 0,0@91")]
	[InlineData(typeof(SignWalk_New), "0.5 0,0 away@0; 0.5 0,0 stands@0; 0 0,0 walks@3; 0.5 0.5,0 away@23; 0.5 0.5,0 stands@89; 0 0,0 walks@99")]
	[InlineData(typeof(SignWalk_hiden_1), "0 walks@0; 0.5 away@20; 0.5 stands@86; 0 walks@96")]
	public void PedestrianSignals_CycleWalkAndStop(Type sign, string cycle)
	{
		// The same 100-second trace covers at least one full walk/stop cycle for each sign type.
		EngineHost.frameTime = 0.1f;
		Assert.Equal(cycle, Trace(Signal(sign), 100f));
	}

	[Fact]
	public void AiCarStoppers_FollowTheirLight()
	{
		EngineHost.frameTime = 0.1f;
		var ilban = (SignLightAniILBAN)Signal(typeof(SignLightAniILBAN));
		var dongsi1 = (SignLightAniDONGSI1)Signal(typeof(SignLightAniDONGSI1));
		var dongsi2 = (SignLightAniDONGSI2)Signal(typeof(SignLightAniDONGSI2));
		var walk = (SignWalk)Signal(typeof(SignWalk));
		var stoppers = new List<GameObject>();
		void Stopper(MonoBehaviour s, int collName)
		{
			// CollName is set before Wire and activation; it selects which lamp or walk state this
			// stopper obeys.
			s.GetType().GetField("CollName").SetValue(s, collName);
			Wire(s).gameObject.SetActive(true);
			// Each stopper's CollinderN object is what blocks AI cars; its active flag is what the
			// test samples.
			stoppers.Add((GameObject)s.GetType().GetField("CollinderN").GetValue(s));
		}
		AiCarStopCollUp left = Add<AiCarStopCollUp>(), straight = Add<AiCarStopCollUp>();
		left.imtS = straight.imtS = ilban;
		var up2 = Add<AiCarStopCollUp2>();
		up2.imtS = dongsi1;
		var up3 = Add<AiCarStopCollUp3>();
		up3.imtS = dongsi2;
		var walkers = Add<AiCarStopColl>();
		walkers.WalkSignDown = walk.HidenSignDown;
		// Sampling order is left, straight, up2, up3, walkers, which is the digit order of each
		// string in seen.
		Stopper(left, 41); Stopper(straight, 42); Stopper(up2, 31); Stopper(up3, 32); Stopper(walkers, 33);
		var seen = new List<string>();
		foreach (float t in new[] { 10f, 30f, 50f, 80f })
		{
			// Run takes a duration, so subtracting Time.time advances to the absolute times 10,
			// 30, 50 and 80 s.
			EngineHost.Run(t - Time.time);
			seen.Add(string.Concat(stoppers.Select(g => g.activeSelf ? "1" : "0")));
		}
		// ILBAN green / left arrow / red / red; DONGSI1 red / red / left green / red; DONGSI2 left green at 80; walkers only until 20.
		Assert.Equal(new[] { "10111", "01110", "11010", "11100" }, seen);
	}

	[Fact]
	public void LeavingTheCourse_Disqualifies()
	{
		var j = Juhang();
		j.NaviVar = 1;
		// The same collider is passed to every checkpoint, standing in for the car entering and
		// leaving each arm.
		var car = j.MainCar.AddComponent<BoxCollider>();
		void Pass(int inN, int outN)
		{
			// Each pass builds a new checkpoint, so no state carries between passes except what
			// the scene object j keeps.
			var c = Add<CourseOutCk>();
			c.imt4 = j; c.CollInN = inN; c.CollOutN = outN;
			c.gameObject.SetActive(true);
			c.SendMessage("OnTriggerEnter", car);
			c.SendMessage("OnTriggerExit", car);
		}
		Pass(1, 0); Pass(0, 2);   // told to turn left: in at arm 1, out at arm 2
		// A turn that matches NaviVar leaves the full score and no penalty panel.
		Assert.Equal(100, j.score);
		Assert.False(j.PanelAnim.activeSelf);
		Pass(1, 0); Pass(0, 3);   // went straight on
		Assert.Equal(0, j.score);
		Assert.True(j.PanelAnim.activeSelf);
		// A wrong exit sets the score to zero and shows the disqualification message on the panel
		// text.
		Assert.Equal("시험코스이탈 실격입니다.", j.gamjumtxt.text);
	}

	[Theory]
	[InlineData(typeof(CrossOnOff2), "SummerBtn", "WinterM", "WinterM", "CityOnBtn")]
	[InlineData(typeof(CrossOnOff_CityWay), "CityHighWayBtn", "CityHighWay", "CityHighWay", "CityOnBtn")]
	[InlineData(typeof(GinungMapOnOff), "GinungOnBtn", "GinungOn", "GinungMap", "CityOnBtn2")]
	public void LeavingTheCity_PausesLoadsTheNextMapAndComesBack(Type type, string awayBtn, string load, string map, string backBtn)
	{
		var panel = On("Panel");
		// The buttons are inactive children of Panel, so Shown lists only those the scripts turn
		// on, in child order.
		foreach (string n in new[] { "menuback", "WaitText", "SummerBtn", "CityHighWayBtn", "GinungOnBtn", "CityOnBtn", "CityOnBtn2" }) Obj(n, panel.transform);
		string Shown() => string.Join(",", panel.transform.Cast<Transform>().Where(t => t.gameObject.activeSelf).Select(t => t.name));
		var car = On("MainCar");
		car.tag = "MainCar";
		var col = car.AddComponent<BoxCollider>();
		// The loaded prefab's clone is named "CityOnOff(Clone)", which the Find checks below rely
		// on.
		UnityEngine.Object.Instantiate(Resources.Load("CityOnOff"));
		var s = Wire((MonoBehaviour)Obj(type.Name).AddComponent(type));
		var city = (GameObject)type.GetField("CityOff").GetValue(s);
		city.SetActive(true);
		s.gameObject.SetActive(true);

		// Driving out of the city pauses time and audio and offers the button for the next map.
		s.SendMessage("OnTriggerExit", col);
		Assert.Equal("menuback,WaitText," + awayBtn, Shown());
		Assert.True(Time.timeScale == 0f && AudioListener.pause);
		s.SendMessage(load);
		// One frame is run before checking, so changes that Unity applies only at the end of a
		// frame have taken effect.
		EngineHost.Frame();
		Assert.Equal("", Shown());
		Assert.True(Time.timeScale == 1f && !AudioListener.pause);
		Assert.False(city.activeSelf);
		Assert.Null(GameObject.Find("CityOnOff(Clone)"));
		Assert.NotNull(GameObject.Find(map + "(Clone)"));

		// Driving out again from the new map offers the way back, again with time stopped.
		s.SendMessage("OnTriggerExit", col);
		Assert.Equal("menuback,WaitText," + backBtn, Shown());
		Assert.Equal(0f, Time.timeScale);
		s.SendMessage("CityOn");
		EngineHost.Frame();
		Assert.Equal("", Shown());
		Assert.Equal(1f, Time.timeScale);
		Assert.True(city.activeSelf);
		Assert.NotNull(GameObject.Find("CityOnOff(Clone)"));
		// Coming back restores the city objects and the city prefab, and removes the other map's
		// clone.
		Assert.Null(GameObject.Find(map + "(Clone)"));
	}

	[Fact]
	public void WayTriggers_ShowAndHideTheRoadAhead()
	{
		var car = On("MainCar");
		car.tag = "MainCar";
		var col = car.AddComponent<BoxCollider>();
		// The AI car's object has no MainCar tag; entering with it shows that the triggers ignore
		// other colliders.
		var aiCar = On("AiCar").AddComponent<BoxCollider>();
		T Trigger<T>() where T : MonoBehaviour { var t = Wire(Add<T>()); t.gameObject.SetActive(true); return t; }
		var way = Trigger<WayOnOff>();
		way.WayOff.SetActive(true);
		var way2 = Trigger<WayOnOff2>();
		var water = Trigger<WaterCollider>();
		water.Water.SetActive(true);
		var c3 = Trigger<CrossOnOff3>();
		var cross = Trigger<CrossOnOff>();
		cross.CarPack_X_To.transform.position = new Vector3(5, 0, 7);
		cross.CrossOpenOn.transform.position = new Vector3(100, 0, 0);
		var tagged = new MonoBehaviour[] { way, way2, water, c3 };
		// Digits follow WayOn, WayOff, WayOnOff, Water, CityOff; after setup they read "01010".
		string Ways() => string.Concat(new[] { way.WayOn, way.WayOff, way2.WayOnOff, water.Water, c3.CityOff }.Select(g => g.activeSelf ? "1" : "0"));

		foreach (var t in tagged) t.SendMessage("OnTriggerEnter", aiCar);
		Assert.Equal("01010", Ways());
		foreach (var t in tagged) t.SendMessage("OnTriggerEnter", col);
		Assert.Equal("10101", Ways());
		// DontRequireReceiver lets the message pass for triggers that define no exit handler;
		// afterwards only WayOnOff and Water have changed back.
		foreach (var t in tagged) t.SendMessage("OnTriggerExit", col, SendMessageOptions.DontRequireReceiver);
		Assert.Equal("10011", Ways());

		cross.SendMessage("OnTriggerEnter", col);
		// Entering the cross moves CarPack_X_From onto CarPack_X_To and CrossMain_4Way onto
		// CrossOpenOn, while CrossMain_3_2Way stays at the origin.
		Assert.Equal(new Vector3(5, 0, 7), cross.CarPack_X_From.transform.position);
		Assert.Equal(new Vector3(100, 0, 0), cross.CrossMain_4Way.transform.position);
		Assert.Equal(Vector3.zero, cross.CrossMain_3_2Way.transform.position);
	}

	[Theory]
	[InlineData(typeof(SceneMove_Gi), "Car_Drive_Ginung")]
	[InlineData(typeof(SceneMove_Hi), "HighWay")]
	[InlineData(typeof(SceneMove_Ju), "Car_Drive_Juhang")]
	[InlineData(typeof(SceneMove_Pa), "Parking")]
	[InlineData(typeof(ParkingEnter), "MiddleScene_Parking")]
	[InlineData(typeof(ParkingExit), "MiddleScene_Juhang")]
	public void SceneMoves_LoadTheirScene(Type mover, string scene)
	{
		var car = On("MainCar").AddComponent<BoxCollider>();
		var s = Obj(mover.Name).AddComponent(mover);
		s.gameObject.SetActive(true);
		// One frame runs before the trigger so the mover's start-up has run.
		EngineHost.Frame();
		s.SendMessage("OnTriggerEnter", car, SendMessageOptions.DontRequireReceiver);
		Assert.Equal(scene, SceneManager.GetActiveScene().name);
		// Only ParkingExit leaves SceneCheck set to 7; every other mover leaves it at 0.
		Assert.Equal(mover == typeof(ParkingExit) ? 7 : 0, PlayerPrefs.GetInt("SceneCheck"));
	}

	[Fact]
	public void IntroMovie_PlaysTheMovieThenDropsTheCover()
	{
		// Starting in portrait makes the switch to LandscapeLeft observable.
		Screen.orientation = ScreenOrientation.Portrait;
		var movie = Wire(Add<IntroMovie>());
		movie.BeforeIntro.SetActive(true);
		movie.gameObject.SetActive(true);
		// The first frame starts the movie while the cover is still shown; the cover drops after
		// another 0.2 seconds.
		Assert.Contains("PlayFullScreenMovie: Movie2.mp4", Printed(EngineHost.Frame));
		Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
		Assert.True(movie.BeforeIntro.activeSelf);
		EngineHost.Run(0.2f);
		Assert.False(movie.BeforeIntro.activeSelf);
	}

	[Fact]
	public void ScrollingTextures_MoveWithTime()
	{
		var end = Wire(Add<EndJuhangSign>());
		var way = Wire(Add<WayAni>());
		end.gameObject.SetActive(true);
		way.gameObject.SetActive(true);
		// After 5 seconds the traced offsets imply about 1 unit per second along x for WayAni and
		// 0.2 per second along y for EndJuhangSign.
		EngineHost.Run(5f);
		Vector2 e = end.GetComponent<Renderer>().material.mainTextureOffset, w = way.GetComponent<Renderer>().material.mainTextureOffset;
		Assert.Equal(0.0, e.x);
		Assert.Equal(1.0, e.y, 2);
		Assert.Equal(5.0, w.x, 2);
		Assert.Equal(0.0, w.y);
	}

	[Fact]
	public void Water_SwitchesDisplacementAndWritesTheMeshBack()
	{
		bool OnKw() => Shader.IsKeywordEnabled("WATER_VERTEX_DISPLACEMENT_ON");
		bool OffKw() => Shader.IsKeywordEnabled("WATER_VERTEX_DISPLACEMENT_OFF");
		var calm = Obj("CalmWater");
		calm.AddComponent<WaterBase>();
		calm.AddComponent<Displace>().enabled = false;
		calm.SetActive(true);
		// Water whose Displace component is disabled turns the OFF keyword on and the ON keyword
		// off.
		Assert.True(OffKw() && !OnKw());
		var sea = Obj("Sea");
		sea.AddComponent<WaterBase>();
		sea.AddComponent<GerstnerDisplace>();
		sea.SetActive(true);
		Assert.True(OnKw() && !OffKw());
		var shore = Add<WaterCollider>();
		shore.Water = sea;
		shore.gameObject.SetActive(true);
		var car = On("MainCar");
		car.tag = "MainCar";
		// The tagged car entering the shore trigger hides the sea, and the keywords flip back to
		// OFF.
		shore.SendMessage("OnTriggerEnter", car.AddComponent<BoxCollider>());
		Assert.True(OffKw() && !OnKw()); // the water hidden, its displacement is off

		var mesh = new Mesh { vertices = new[] { Vector3.zero, Vector3.right }, normals = new[] { Vector3.up, Vector3.up } };
		var edit = new MeshContainer(mesh);
		edit.vertices[1] = Vector3.forward;
		edit.normals[0] = Vector3.down;
		// Edits to the container's arrays do not reach the mesh until Update writes them back.
		Assert.Equal(Vector3.right, mesh.vertices[1]);
		edit.Update();
		Assert.Equal(Vector3.forward, mesh.vertices[1]);
		Assert.Equal(Vector3.down, mesh.normals[0]);
	}
}
