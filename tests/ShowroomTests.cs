/*
 * Exercises the showroom's DemoManager, the orbit and menu cameras, and the mirror camera.
 * Showroom builds twelve cars with painted parts, ten colour buttons, a turning menu camera and a
 * disabled orbit. showNextCar and showPreviousCar show one car at a time and switch buttons by
 * index, and changeColor paints the shown model. CarSelect and CarSelectok swap between the menu
 * camera and the orbit and save the choice in PlayerPrefs. Start reads those PlayerPrefs, so
 * several tests reset and rebuild to see what a later start shows.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The showroom (003_Water): DemoManager, MouseOrbit, cameraMoveTest, and the mirror camera (001_part).</summary>
public class ShowroomTests : Scene
{
	// One green per colour button, inside the windows CarSelectok reads back (8 and 9 are exact).
	static readonly float[] Greens = { 0.8235f, 0.1415f, 0.7255f, 0.3925f, 0.0735f, 0.1455f, 0.6155f, 0.1565f, 0f, 1f };
	DemoManager dm;
	GameObject[] cars;
	cameraMoveTest move;
	Transform cam;
	/// <summary>
	/// The menu camera's start position. The camera is back here while the orbit is in use, and
	/// moves away again after CarSelectok.
	/// </summary>
	Vector3 home;

	/// <summary>The showroom scene: twelve cars with their painted parts, the menu camera turning around a point, the orbit.</summary>
	void Showroom()
	{
		dm = Add<DemoManager>("DemoManager");
		// Cars are indexed 0 to 11 as DemoManager browses them, and every car has a body with one
		// material.
		cars = Enumerable.Range(0, 12).Select(i => On("Car" + i)).ToArray();
		foreach (GameObject car in cars) Part(car.transform, "body");
		// Car 10 adds two doors. Car 11's doors sit under extra parents and have two materials
		// each: the second slot is painted and the first stays white.
		Part(cars[10].transform, "Door_L"); Part(cars[10].transform, "Door_R");
		Part(On("LaFeDoorL", cars[11].transform).transform, "Door_L", 2);
		Part(On("LaFeDoorR", cars[11].transform).transform, "Door_R", 2);
		Part(cars[11].transform, "Laferrari_Spoiler");
		dm.sportsCars = cars;
		// Only green differs between the ten buttons; red 0.3 and blue 0.6 are the same for all.
		dm.colorButtons = Greens.Select(g => { Image b = On("Colour").AddComponent<Image>(); b.color = new Color(0.3f, g, 0.6f); return b; }).ToArray();
		move = Add<cameraMoveTest>("MenuCamera");
		move.target = On("TurnPoint").transform;
		move.speed = 20f;
		cam = move.transform;
		cam.position = home = new Vector3(0f, 2f, -6f);
		dm.maincamera = cam.gameObject;
		dm.cameramovetest = move;
		MouseOrbit orbit = Add<MouseOrbit>("OrbitCamera");
		orbit.target = cars[0].transform;
		// The orbit object is active but its script disabled; CarSelect enables it.
		orbit.enabled = false;
		orbit.gameObject.SetActive(true);
		dm.MouseOrbit = dm.mouseorbit = orbit;
		EngineHost.Placeholders(dm);
		// These start hidden, so the assertions see only what Start and browsing switch on.
		foreach (GameObject b in new[] { dm.colormenu, dm.CarSelectOkBtn, dm.OpenDoorBtn, dm.OpenDoorBtnLafe, dm.SpoilerBtn,
			dm.LaferrariSpoilerBtn, dm.changebutton, dm.FadeShowAni, dm.Carok, dm.FirstFade }) b.SetActive(false);
		cam.gameObject.SetActive(true);
		dm.gameObject.SetActive(true);
		// This frame runs Start, which reads carnum and carcolnum.
		EngineHost.Frame();
	}

	static void Part(Transform car, string name, int slots = 1)
	{
		// Every slot gets its own new Material.
		On(name, car).AddComponent<MeshRenderer>().sharedMaterials = Enumerable.Range(0, slots).Select(i => new Material()).ToArray();
	}

	Color Paint(int car, string part = "body", int slot = 0)
	{
		return cars[car].transform.Find(part).GetComponent<MeshRenderer>().materials[slot].color;
	}

	Color Button(int n) { return dm.colorButtons[n].color; }
	int[] Shown() { return Enumerable.Range(0, 12).Where(i => cars[i].activeSelf).ToArray(); }
	void Next(int times) { for (int i = 0; i < times; i++) dm.showNextCar(); }

	[Fact]
	public void BrowseRestoresTheSavedCarTurnsItAndWrapsAround()
	{
		// Saved car 4 and colour 2 make Start show car 4 alone, painted in button 2's colour, and
		// open FirstFade.
		PlayerPrefs.SetInt("carnum", 4);
		PlayerPrefs.SetInt("carcolnum", 2);
		Showroom();
		Assert.Equal(new[] { 4 }, Shown());
		Assert.Equal(Button(2), Paint(4));
		Assert.True(dm.FirstFade.activeSelf);

		// The shown car turns rotationSpeed degrees each frame (3 here), but not while a touch is
		// present.
		dm.rotationSpeed = 3f;
		Quaternion before = cars[4].transform.rotation;
		EngineHost.Frame();
		Assert.Equal(3f, Quaternion.Angle(before, cars[4].transform.rotation), 2);
		EngineHost.SetTouches(new Touch());
		before = cars[4].transform.rotation;
		EngineHost.Frame();
		Assert.Equal(0f, Quaternion.Angle(before, cars[4].transform.rotation), 2);
		EngineHost.SetTouches();

		// The next car takes over the current car's rotation.
		dm.showNextCar();
		Assert.Equal(new[] { 5 }, Shown());
		Assert.Equal(0f, Quaternion.Angle(cars[4].transform.rotation, cars[5].transform.rotation), 2);
		Next(6);
		Assert.Equal(new[] { 11 }, Shown());
		// The index wraps 11 → 0 and back. 1 + 6 + 1 + 2 = 10 browse calls each play ButtonSound
		// once.
		dm.showNextCar();
		Assert.Equal(new[] { 0 }, Shown());
		Assert.True(dm.colormenu.activeSelf && dm.CarSelectOkBtn.activeSelf);
		dm.showPreviousCar();
		Assert.Equal(new[] { 11 }, Shown());
		Assert.True(dm.OpenDoorBtnLafe.activeSelf && dm.LaferrariSpoilerBtn.activeSelf);
		dm.showPreviousCar();
		Assert.Equal(new[] { 10 }, Shown());
		Assert.Equal(10, dm.ButtonSound.playCount);
	}

	[Fact]
	public void EachCarShowsItsButtonsAndCar2OrbitsWider()
	{
		Showroom();
		int[] plain = { 1, 2, 3, 6, 7, 9 };
		// Eleven steps forward then eleven back visit 1..11 and 10..0. Car 2 alone has orbit
		// distance 8; the rest use 4.5.
		for (int step = 1; step <= 22; step++)
		{
			if (step <= 11) dm.showNextCar(); else dm.showPreviousCar();
			int i = dm.index;
			Assert.Equal(step <= 11 ? step : 22 - step, i);
			Assert.Equal(!plain.Contains(i), dm.colormenu.activeSelf);
			Assert.Equal(i < 10, dm.CarSelectOkBtn.activeSelf);
			Assert.Equal(i == 3, dm.SpoilerBtn.activeSelf);
			Assert.Equal(i == 10, dm.OpenDoorBtn.activeSelf);
			Assert.Equal(i == 11, dm.OpenDoorBtnLafe.activeSelf);
			Assert.Equal(i == 11, dm.LaferrariSpoilerBtn.activeSelf);
			Assert.Equal(i == 2 ? 8f : 4.5f, dm.MouseOrbit.distance);
		}
	}

	// Cars 10 and 11 stay locked unless the saved flags unlock them; browsing to an unlocked 10 picks the red variant.
	[Theory]
	[InlineData(0, 0, 0, false, false)]
	[InlineData(7, 0, 0, true, false)]
	[InlineData(0, 0, 8, false, true)]
	public void LockedCars10And11NeedTheSavedFlags(int gift, int free, int gift2, bool ten, bool eleven)
	{
		// CarGift 7 unlocks car 10 and saves FerrariCol 1, and CarGift2 8 unlocks car 11. A locked
		// car hides CarSelectOkBtn, including after CarSelect and 2.1 s.
		PlayerPrefs.SetInt("CarGift", gift);
		PlayerPrefs.SetInt("FreeJuhang1", free);
		PlayerPrefs.SetInt("CarGift2", gift2);
		// Starting from 9, one step reaches car 10 and two reach car 11.
		PlayerPrefs.SetInt("carnum", 9);
		Showroom();
		dm.showNextCar();
		Assert.Equal(ten, dm.CarSelectOkBtn.activeSelf);
		Assert.Equal(ten ? 1 : 0, PlayerPrefs.GetInt("FerrariCol"));
		dm.showNextCar();
		Assert.Equal(eleven, dm.CarSelectOkBtn.activeSelf);
		dm.showNextCar();
		dm.showPreviousCar();
		Assert.Equal(eleven, dm.CarSelectOkBtn.activeSelf);
		dm.showPreviousCar();
		Assert.Equal(ten, dm.CarSelectOkBtn.activeSelf);
		dm.CarSelect();
		EngineHost.Run(2.1f);
		Assert.Equal(ten, dm.CarSelectOkBtn.activeSelf);
	}

	[Fact]
	public void ChangeColorTintsEachModelsParts()
	{
		Showroom();
		// Car 0 takes the button's colour, while car 1 stays white whichever button is pressed.
		dm.changeColor(3);
		Assert.Equal(Button(3), Paint(0));
		dm.showNextCar();
		dm.changeColor(4);
		Assert.Equal(Color.white, Paint(1));
		Next(9);
		// Nine steps from car 1 reach car 10. Button 8 sets the three renderers to FerrariRed,
		// paints body and doors in button 9's colour and saves FerrariCol 1. Button 2 gives
		// FerrariWhite with its own colour and FerrariCol 0.
		dm.changeColor(8);
		Assert.True(new[] { dm.FerrariMat, dm.FerrariMat1, dm.FerrariMat2 }.All(r => r.sharedMaterial == dm.FerrariRed));
		Assert.True(new[] { "body", "Door_L", "Door_R" }.All(p => Paint(10, p) == Button(9)));
		Assert.Equal(1, PlayerPrefs.GetInt("FerrariCol"));
		dm.changeColor(2);
		Assert.True(new[] { dm.FerrariMat, dm.FerrariMat1, dm.FerrariMat2 }.All(r => r.sharedMaterial == dm.FerrariWhite));
		Assert.True(new[] { "body", "Door_L", "Door_R" }.All(p => Paint(10, p) == Button(2)));
		Assert.Equal(0, PlayerPrefs.GetInt("FerrariCol"));
		dm.showNextCar();
		// Car 11 paints its body, the second slot of each door and the spoiler.
		dm.changeColor(5);
		Assert.Equal(Button(5), Paint(11));
		Assert.Equal(Button(5), Paint(11, "LaFeDoorL/Door_L", 1));
		Assert.Equal(Button(5), Paint(11, "LaFeDoorR/Door_R", 1));
		Assert.Equal(Button(5), Paint(11, "Laferrari_Spoiler"));
		Assert.Equal(Color.white, Paint(11, "LaFeDoorL/Door_L", 0));
	}

	[Fact]
	public void ChooseACarStopsTheMenuCameraSavesTheChoiceAndTheNextStartShowsIt()
	{
		Showroom();
		// The menu camera moves while idle. After CarSelect and 1.1 s it is back home and stopped,
		// the orbit is on, the menu hidden and DriverLicense1 turned to 90°.
		EngineHost.Run(0.5f);
		Assert.NotEqual(home, cam.position);
		Next(4);
		dm.changeColor(3);

		dm.CarSelect();
		Assert.True(dm.FadeShowAni.activeSelf);
		EngineHost.Run(1.1f);
		Assert.Equal(home, cam.position);
		Assert.False(move.enabled);
		Assert.True(dm.mouseorbit.enabled);
		Assert.False(dm.mainmenu.activeSelf);
		Assert.Equal(90f, dm.DriverLicense1.transform.localEulerAngles.y, 2);
		EngineHost.Run(1f);
		Assert.Equal(home, cam.position);
		Assert.False(dm.FadeShowAni.activeSelf);
		Assert.True(dm.CarSelectOkBtn.activeSelf);

		// CarSelectok saves car 4 and colour 3, then undoes the switch: the menu camera moves
		// again, the orbit is off, the menu is shown and the licence is back at 0°.
		dm.CarSelectok();
		Assert.Equal(4, PlayerPrefs.GetInt("carnum"));
		Assert.Equal(3, PlayerPrefs.GetInt("carcolnum"));
		EngineHost.Run(1.1f);
		Assert.True(move.enabled);
		Assert.False(dm.mouseorbit.enabled);
		Assert.True(dm.mainmenu.activeSelf);
		Assert.NotEqual(home, cam.position);
		EngineHost.Run(1f);
		Assert.False(dm.FadeShowAni.activeSelf);
		Assert.Equal(0f, dm.DriverLicense1.transform.localEulerAngles.y, 2);

		// The reset keeps the saved values, so the rebuilt scene starts on car 4 in colour 3.
		EngineHost.Reset();
		Showroom();
		Assert.Equal(new[] { 4 }, Shown());
		Assert.Equal(Button(3), Paint(4));
	}

	// CarSelectok saves the colour read back from the body: windows, exact 0 and 1, none for the plain cars.
	[Fact]
	public void CarSelectokReadsTheColourBackFromTheBody()
	{
		Showroom();
		// On car 0, buttons 8, 7, 5 and 0 are read back as the same numbers.
		foreach (int n in new[] { 8, 7, 5, 0 })
		{
			dm.changeColor(n);
			dm.CarSelectok();
			Assert.Equal(n, PlayerPrefs.GetInt("carcolnum"));
		}
		// Two steps back from 0 reach car 10, where button 8 is saved as colour 9. Plain car 9
		// leaves the saved 9 unchanged.
		dm.showPreviousCar();
		dm.showPreviousCar();
		dm.changeColor(8);
		dm.CarSelectok();
		Assert.Equal(10, PlayerPrefs.GetInt("carnum"));
		Assert.Equal(9, PlayerPrefs.GetInt("carcolnum"));
		dm.showPreviousCar();
		dm.CarSelectok();
		Assert.Equal(9, PlayerPrefs.GetInt("carnum"));
		Assert.Equal(9, PlayerPrefs.GetInt("carcolnum"));
	}

	// Start paints the saved model: car 10 red or white, car 11's doors and spoiler, a plain car not at all.
	[Fact]
	public void StartPaintsTheSavedModel()
	{
		// FerrariCol 1 makes Start use red on car 10 with button 9's colour. FerrariCol 0 gives
		// white with the saved colour 4.
		PlayerPrefs.SetInt("carnum", 10);
		PlayerPrefs.SetInt("carcolnum", 4);
		PlayerPrefs.SetInt("FerrariCol", 1);
		Showroom();
		Assert.True(dm.FerrariMat2.sharedMaterial == dm.FerrariRed && Paint(10, "Door_R") == Button(9));
		PlayerPrefs.SetInt("FerrariCol", 0);
		PlayerPrefs.SetInt("CarGift", 7);
		EngineHost.Reset();
		Showroom();
		Assert.True(dm.FerrariMat2.sharedMaterial == dm.FerrariWhite && Paint(10, "Door_L") == Button(4));
		dm.showNextCar();
		dm.showPreviousCar(); // browsing back to the unlocked white car keeps its variant
		Assert.Equal(0, PlayerPrefs.GetInt("FerrariCol"));
		PlayerPrefs.SetInt("carnum", 11);
		EngineHost.Reset();
		Showroom();
		Assert.Equal(Button(4), Paint(11, "LaFeDoorR/Door_R", 1));
		Assert.Equal(Button(4), Paint(11, "Laferrari_Spoiler"));
		// Plain car 7 is shown unpainted.
		PlayerPrefs.SetInt("carnum", 7);
		EngineHost.Reset();
		Showroom();
		Assert.Equal(new[] { 7 }, Shown());
		Assert.Equal(Color.white, Paint(7));
	}

	[Fact]
	public void LinksOpenTheirAddresses()
	{
		Showroom();
		// Each link call logs an OpenURL line and plays ButtonSound once.
		string youtube = Printed(dm.YoutubeGo), store = Printed(dm.DriftClassGo);
		Assert.StartsWith("OpenURL: http://www.youtube.com/playlist?list=", youtube);
		Assert.StartsWith("OpenURL: https://play.google.com/store/apps/details?id=", store);
		Assert.Equal(2, dm.ButtonSound.playCount);
	}

	[Fact]
	public void OrbitTurnsWithOneFingerZoomsWithinLimitsAndIsPulledInByColliders()
	{
		Transform car = On("Car").transform;
		car.gameObject.AddComponent<BoxCollider>(); // the target's own body does not hide the wall
		MouseOrbit orbit = Add<MouseOrbit>("Camera");
		orbit.target = car;
		orbit.transform.position = new Vector3(0f, 0f, -5f);
		orbit.gameObject.SetActive(true);
		GameObject wall = On("Wall");
		wall.transform.position = new Vector3(0f, 0f, -2f);
		wall.AddComponent<BoxCollider>();
		// A unit box at z -2 spans -2.5 to -1.5, so the first frame pulls the camera from -5 to
		// -1.5.
		EngineHost.Frame();
		Assert.Equal(new Vector3(0f, 0f, -1.5f), orbit.transform.position); // the wall's face towards the car
		wall.SetActive(false);

		orbit.distance = 5f;
		// A 10-unit horizontal drag turns the camera to 24° around the car at distance 5.
		EngineHost.SetTouches(new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(10f, 0f) });
		EngineHost.Frame();
		Assert.Equal(24f, orbit.transform.eulerAngles.y, 2);
		Assert.Equal(5f, Vector3.Distance(car.position, orbit.transform.position), 3);
		// A large vertical drag stops at 80°, so the height is 5·sin 80°.
		EngineHost.SetTouches(new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(0f, -100f) });
		EngineHost.Frame();
		Assert.Equal(5f * Mathf.Sin(80f * Mathf.Deg2Rad), orbit.transform.position.y, 3);
		// With two touches the drag does not turn the camera.
		EngineHost.SetTouches(new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(50f, 0f) }, new Touch());
		Quaternion held = orbit.transform.rotation;
		EngineHost.Frame();
		Assert.True(held == orbit.transform.rotation);

		EngineHost.SetTouches();
		// Scroll 0.1 takes the distance from 5 to 4.5; large scrolls stop at 15 and 0.5.
		EngineHost.SetAxis("Mouse ScrollWheel", 0.1f);
		EngineHost.Frame();
		Assert.Equal(4.5f, orbit.distance, 3);
		EngineHost.SetAxis("Mouse ScrollWheel", -10f);
		EngineHost.Frame();
		Assert.Equal(15f, orbit.distance);
		EngineHost.SetAxis("Mouse ScrollWheel", 10f);
		EngineHost.Frame();
		Assert.Equal(0.5f, orbit.distance);

		// ClampAngle adds or subtracts 360 once, then clamps: -370 → -10, 400 → 40, and -725 →
		// -365 → -360.
		Assert.Equal(-10f, MouseOrbit.ClampAngle(-370f, -20f, 80f));
		Assert.Equal(40f, MouseOrbit.ClampAngle(400f, -360f, 360f));
		Assert.Equal(-360f, MouseOrbit.ClampAngle(-725f, -360f, 360f));
	}

	[Fact]
	public void MenuCameraTurnsAroundItsTargetEachFrame()
	{
		Transform point = On("TurnPoint").transform;
		point.position = new Vector3(1f, 2f, 1f);
		move = Add<cameraMoveTest>("MenuCamera");
		move.target = point;
		move.speed = 30f;
		move.transform.position = new Vector3(1f, 2f, -5f);
		move.gameObject.SetActive(true);
		Vector3 last = move.transform.position;
		// Speed 30 at 0.02 s per frame turns the camera 0.6° per frame around the point, at radius
		// 6.
		for (int i = 0; i < 3; i++)
		{
			EngineHost.Frame();
			Assert.Equal(0.6f, Vector3.Angle(last - point.position, move.transform.position - point.position), 2);
			Assert.Equal(6f, Vector3.Distance(point.position, move.transform.position), 4);
			last = move.transform.position;
		}
	}

	[Fact]
	public void MirrorCameraVisitsPositions2_3_1AndSwitchesTextures()
	{
		MirrorCamera mirror = Add<MirrorCamera>("MirrorCamera");
		mirror.Camev = mirror.gameObject.AddComponent<Camera>();
		RenderTexture[] tex = { new RenderTexture(), new RenderTexture(), new RenderTexture() };
		GameObject[] at = Enumerable.Range(1, 3).Select(i => On("Mirror" + i)).ToArray();
		for (int i = 0; i < 3; i++) at[i].transform.position = new Vector3(i + 1, 1f, 0f);
		mirror.Texturev1 = tex[0]; mirror.Texturev2 = tex[1]; mirror.Texturev3 = tex[2];
		mirror.Position1 = at[0]; mirror.Position2 = at[1]; mirror.Position3 = at[2];
		mirror.Camev.targetTexture = tex[0];
		mirror.gameObject.SetActive(true);
		// Starting on texture 1, each frame moves to mirror 2, 3, 1, 2 in turn and takes that
		// mirror's texture.
		foreach (int i in new[] { 1, 2, 0, 1 })
		{
			EngineHost.Frame();
			Assert.Equal(at[i].transform.position, mirror.transform.position);
			Assert.Same(tex[i], mirror.Camev.targetTexture);
		}
	}
}
