/*
 * Drives GearSwich, the car controllers and the course trigger scripts, and checks the scores,
 * texts and sounds they produce. Build wires a GearSwich dashboard and, for the road test, a
 * SceneJuhang, with each holding the other. It then runs one frame before any test step. Course
 * scripts come from Put and are triggered by sending OnTriggerEnter or OnTriggerExit with a
 * collider tagged MainCar unless another is given. EngineHost.Frame and Run advance time, so
 * timers and time-based scoring run between the assertions.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>GearSwich (dashboard and the function course's scoring) and the course scripts that call it.</summary>
public class GearSwichTests : Scene
{
	/// <summary>
	/// Replaced by every Build call, so a test that calls Build twice works on the second dashboard
	/// from then on.
	/// </summary>
	GearSwich gs;
	/// <summary>
	/// Null unless Build was given road, so Car hands the controller a null imt4 in the course-only
	/// tests.
	/// </summary>
	SceneJuhang sj;

	/// <summary>The dashboard; with road, the road test's SceneJuhang too (its Main sets checkScene 0).</summary>
	void Build(bool road)
	{
		// The world is reset again here, so a second Build in one test starts from a fresh scene:
		// StartChecks expects 100 - 5 = 95 after rebuilding.
		EngineHost.Reset();
		sj = null;
		gs = Add<GearSwich>();
		gs.slider = Add<Slider>();
		gs.GearMessage = Obj("GearMessage");
		gs.carenginAudio = Sound("starter", 1f);
		gs.gamjum = Sound("gamjum");
		gs.silkyuck = Sound("silkyuck");
		gs.bbic = Sound("bbic");
		gs.pointer11 = Obj("pointer11");
		gs.helptext = Add<Text>("helptext");
		gs.HelpTextAni = On("HelpTextAni").AddComponent<Animator>();
		// The road objects get all their references while still inactive, and are activated only
		// afterwards.
		if (road)
		{
			sj = Add<SceneJuhang>();
			sj.imt3 = gs;
			gs.imt4 = sj;
			sj.MainCar = On("MainCar");
			sj.MainCar.tag = "MainCar";
			sj.navi2 = On("navi2");
			sj.navi2.AddComponent<RawImage>();
			sj.gamjum = Sound("panel gamjum");
			sj.silkyuck = Sound("panel silkyuck");
			sj.endment2 = Sound("endment2");
			sj.endment3 = Sound("endment3");
			sj.Button1 = Sound("Button1");
			sj.scoretext = Add<Text>();
			sj.gamjumtxt = Add<Text>();
			sj.gamjumtxt2 = Add<Text>();
			sj.PanelAnim = Obj("PanelAnim");
			sj.ButtonCh = Obj("ButtonCh");
			sj.ButtonCh2 = Obj("ButtonCh2");
			sj.ButtonCh3 = Obj("ButtonCh3");
			sj.gameObject.SetActive(true);
		}
		gs.gameObject.SetActive(true);
		// One frame lets both scripts run their start-up before a test touches them; the road
		// tests then see checkScene 0 and keyready 1.
		EngineHost.Frame();
	}

	/// <summary>The car controller; left inactive, its buttons are pressed as the UI presses them.</summary>
	CarControleScriptAndroid Car()
	{
		var car = Add<CarControleScriptAndroid>();
		car.imt2 = gs;
		car.imt4 = sj;
		// The controller and the dashboard point at each other: GearSwich reaches it through imt3,
		// and it reaches GearSwich through imt2.
		gs.imt3 = car;
		car.AccelBTn = Add<Image>();
		car.BrakeBTn = Add<Image>();
		car.BTN = Add<Button>();
		// The controller gets the very same Slider as the dashboard, so setting gs.slider.value
		// moves the lever for both.
		car.SliderObj = gs.slider;
		car.CarMaterial_0 = new Material();
		return car;
	}

	/// <summary>A course script as the scene sets it up, then active.</summary>
	static T Put<T>(Action<T> set) where T : MonoBehaviour
	{
		T t = Add<T>();
		set(t);
		t.gameObject.SetActive(true);
		return t;
	}

	/// <summary>
	/// Each call makes a new active object with a BoxCollider and that tag. LinesAndObstacles
	/// passes Wheel to give a contact of another tag.
	/// </summary>
	static Collider Body(string tag = "MainCar")
	{
		var c = On(tag).AddComponent<BoxCollider>();
		c.gameObject.tag = tag;
		return c;
	}

	/// <summary>
	/// SendMessage calls the named method on every script of t's object, as a contact would;
	/// without a collider a fresh MainCar body is used.
	/// </summary>
	static void Enter(Component t, Collider c = null) { t.gameObject.SendMessage("OnTriggerEnter", c ?? Body()); }

	static void Exit(Component t, Collider c = null) { t.gameObject.SendMessage("OnTriggerExit", c ?? Body()); }

	[Fact]
	public void KeyBrakeAndLeverGiveTheCarItsDrive()
	{
		Build(false);
		var car = Car();
		// With keyready 0 the key switch does nothing; once it is 1 the same call sets keyswnum
		// and starts the starter sound.
		gs.keyready = 0;
		gs.keysw();
		Assert.Equal(0, gs.keyswnum);
		gs.keyready = 1;
		gs.keysw();
		Assert.Equal(1, gs.keyswnum);
		Assert.True(gs.carenginAudio.isPlaying);
		// The lever value is changed between brakeenter and brakeexit. With the lever at 3 but no
		// sidegearsw, accelerating still gives no drive (MotorInputTouch 0).
		car.brakeenter();
		gs.slider.value = 3;
		car.brakeexit();
		car.accelenter();
		Assert.Equal(0f, car.MotorInputTouch);
		// sidegearsw is the further step after which accelerating gives forward drive 1.
		gs.sidegearsw();
		car.accelenter();
		Assert.Equal(1f, car.MotorInputTouch);
		car.brakeenter();
		// Lever 1 set under the brake gives reverse: gearRwork 1, the slider disabled, GearMessage
		// shown, and drive -1.
		gs.slider.value = 1;
		car.brakeexit();
		Assert.Equal(1, car.gearRwork);
		Assert.False(gs.slider.enabled);
		Assert.True(gs.GearMessage.activeSelf);
		car.accelenter();
		Assert.Equal(-1f, car.MotorInputTouch);
		// the lever back to D while the brake is still held: the direction follows at once
		car.brakeenter();
		gs.slider.value = 3;
		EngineHost.Frame();
		Assert.Equal(0, car.gearRwork);
		car.accelenter();
		Assert.Equal(1f, car.MotorInputTouch);
	}

	[Fact]
	public void SecondControllerTakesTheLeverDirection()
	{
		Build(false);
		// Only gs.imt2 is wired; one frame after each lever change car2 drives at -1 for value 1
		// and at 1 for value 2.
		var car2 = Add<CarControleScriptAndroid2>();
		gs.imt2 = car2;
		gs.slider.value = 1;
		EngineHost.Frame();
		car2.accelenter();
		Assert.Equal(-1f, car2.MotorInputTouch);
		gs.slider.value = 2;
		EngineHost.Frame();
		car2.accelenter();
		Assert.Equal(1f, car2.MotorInputTouch);
	}

	[Fact]
	public void TurnSignalsAndTheirTimers()
	{
		Build(false);
		var car = Car();
		// Each switch turns its own arrow on and the other off, and starts that arrow's timer at 3
		// s.
		gs.allowlightSW();
		Assert.Equal((1, 0, 3f), (gs.arrowlight1, gs.arrowlight2, gs.mytimerArrow1));
		gs.allowlightSW2();
		Assert.Equal((0, 1, 3f), (gs.arrowlight1, gs.arrowlight2, gs.mytimerArrow2));
		// Only the lit arrow's timer counts down: after 1 s the right one reads 2 and the left
		// stays 3. After 12 s more it reads -10, so it keeps running below zero.
		EngineHost.Run(1f);
		Assert.Equal(2f, gs.mytimerArrow2, 3);
		Assert.Equal(3f, gs.mytimerArrow1);
		EngineHost.Run(12f);
		Assert.Equal(-10f, gs.mytimerArrow2, 3);
		// Pressing the same switch again turns the arrow off.
		gs.allowlightSW2();
		Assert.Equal(0, gs.arrowlight2);
		// after the turn the car switches the signal off itself and marks it for 5 s
		gs.allowlightSW();
		car.WayLightChk2();
		Assert.Equal((0, 1), (gs.arrowlight1, gs.arrowLChk));
		// arrowLChk is back at 0 after just over 5 s.
		EngineHost.Run(5.1f);
		Assert.Equal(0, gs.arrowLChk);
	}

	[Fact]
	public void PenaltyPanelStopsTimeUntilOk()
	{
		// Gamjum(14) costs 5 and Gamjum(20) costs 7, each shown in the score text and the -N text:
		// 100 - 5 = 95, then 95 - 7 = 88.
		Build(true);
		Assert.Equal((0, 1), (gs.checkScene, gs.keyready));
		sj.Gamjum(14);
		Assert.Equal((95, "95"), (sj.score, sj.scoretext.text));
		Assert.Equal(("길가장자리구역 통행 감점입니다.", "-5점"), (sj.gamjumtxt.text, sj.gamjumtxt2.text));
		Assert.True(sj.PanelAnim.activeSelf && sj.ButtonCh.activeSelf && sj.gamjum.isPlaying);
		// The panel pauses time one frame later, and gamjumokwin hides it and sets timeScale back
		// to 1.
		EngineHost.Frame();
		Assert.Equal(0f, Time.timeScale);
		sj.gamjumokwin();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(sj.PanelAnim.activeSelf);
		sj.Gamjum(20);
		Assert.Equal((88, "-7점"), (sj.score, sj.gamjumtxt2.text));
		// With the car object retagged the penalty is skipped, so Gamjum scores only while MainCar
		// carries the MainCar tag.
		sj.MainCar.tag = "AI";
		sj.Gamjum(14);
		Assert.Equal(88, sj.score);
	}

	[Fact]
	public void StopLineAtTheLight()
	{
		Build(true);
		var light = Add<SignLightAniILBAN>();
		// The light's vPos decides the outcome: at 0.415 entering only records InColl 11 in
		// GvarIn, while at 0.21 entering costs 10.
		light.vPos = 0.415f;
		var line = Put<StopLinecolliderIlban>(s => { s.imt4 = sj; s.imt3 = gs; s.imtS = light; s.InColl = 11; });
		Enter(line);
		Assert.Equal((11, 100), (sj.GvarIn, sj.score));
		light.vPos = 0.21f;
		Enter(line);
		Assert.Equal(90, sj.score);
		// Leaving with the lever at 3 and breakon 1 costs nothing; with breakon 0 the same exit
		// disqualifies (score 0).
		gs.slider.value = 3;
		gs.breakon = 1;
		Exit(line);
		Assert.Equal(90, sj.score);
		gs.breakon = 0;
		Exit(line);
		Assert.Equal((0, "신호위반 실격입니다. "), (sj.score, sj.gamjumtxt.text));
	}

	[Fact]
	public void WalkLineAgainstItsPedestrianLightAndTheWrongExit()
	{
		Build(true);
		// At first the walk light lets people cross, so entering disqualifies; after 20.1 s it has
		// changed and the same entry costs nothing.
		var walk = EngineHost.Placeholders(Add<SignWalk>());
		walk.gameObject.SetActive(true);
		var line = Put<StopLinecolliderDongSiWalk1>(s => { s.imt4 = sj; s.imt3 = gs; s.imtS = walk; s.InColl = 2; });
		Enter(line);
		Assert.Equal((0, "보행자 보호위반 실격입니다."), (sj.score, sj.gamjumtxt.text));
		sj.gamjumokwin();
		sj.score = 100;
		EngineHost.Run(20.1f);
		Enter(line);
		Assert.Equal(100, sj.score); // the pedestrians have a red light now
		// A second line set up with OutColl records 21 in GvarOut on entry. It costs 7 when GvarIn
		// is 12 and nothing when it is 11.
		var exit = Put<StopLinecolliderDongSiWalk1>(s => { s.imt4 = sj; s.imt3 = gs; s.imtS = walk; s.OutColl = 21; });
		sj.GvarIn = 11;
		Enter(exit);
		Assert.Equal((21, 100), (sj.GvarOut, sj.score));
		sj.GvarIn = 12;
		Enter(exit);
		Assert.Equal((93, "-7점"), (sj.score, sj.gamjumtxt2.text));
	}

	[Fact]
	public void TurnAtTheCrossingWithoutItsSignal()
	{
		Build(true);
		// With GvarIn 34, crossing with the right arrow on costs nothing. After the second
		// allowlightSW2 turns it off, the same crossing costs 7, 100 → 93.
		var cross = Put<StopLinecolliderCrossOut>(s => { s.imt4 = sj; s.imt3 = gs; s.InColl = 2; s.StopLineX = 0.5f; });
		sj.GvarIn = 34;
		gs.allowlightSW2();
		Enter(cross);
		EngineHost.Run(0.5f);
		Assert.Equal(100, sj.score);
		gs.allowlightSW2();
		Enter(cross);
		EngineHost.Run(0.5f);
		Assert.Equal((93, "방향전환신호 불이행 감점입니다."), (sj.score, sj.gamjumtxt.text));
	}

	[Fact]
	public void TurnAndSpeedZones()
	{
		Build(true);
		var car = Car();
		// The zone reads the speed from the controller through imt3. At 40 with GvarIn 11 entering
		// costs 10, and with InColl 112 it costs another 7 (90 → 83).
		var zone = Put<StopLinecollider1>(s => { s.imt4 = sj; s.imt3 = car; });
		sj.GvarIn = 11;
		car.currentSpeed = 40;
		Enter(zone);
		Assert.Equal(90, sj.score);
		zone.InColl = 112;
		Enter(zone);
		Assert.Equal(83, sj.score);
		// In the school zone a stay at 40 disqualifies and clears SafeZoneChk; the second stay
		// plays the sound no more, so the count stays 1.
		sj.SafeZoneChk = 1;
		zone.SendMessage("OnTriggerStay", Body());
		zone.SendMessage("OnTriggerStay", Body());
		Assert.Equal((0, 0, 1), (sj.score, sj.SafeZoneChk, sj.silkyuck.playCount));
		Assert.Equal("서행장소에서 지정된 속도 초과 실격입니다.", sj.gamjumtxt.text);
		// At 75 a stay gives the other disqualification text, the one for the top speed.
		car.currentSpeed = 75;
		zone.SendMessage("OnTriggerStay", Body());
		Assert.Equal("지정최고속도 초과하여 실격입니다.", sj.gamjumtxt.text);
	}

	/// <summary>
	/// Lane triggers are numbered through CharoColl; the tests move the car from lane to lane by an
	/// Exit followed by an Enter.
	/// </summary>
	CharoChange Lane(int n) { return Put<CharoChange>(c => { c.imt4 = sj; c.imt5 = gs; c.CharoColl = n; }); }

	[Fact]
	public void LaneChangeRightJustAfterTheSignal()
	{
		Build(true);
		CharoChange a = Lane(1), b = Lane(2);
		Enter(a);
		Exit(a);
		// A right signal switched on only 1 s before entering lane 2 is too soon and costs 7.
		gs.allowlightSW2();
		EngineHost.Run(1f);
		Enter(b);
		Assert.Equal((93, "방향지시등을 켜고 바로 차로 변경하지 마세요. 감점입니다."), (sj.score, sj.gamjumtxt.text));
	}

	[Fact]
	public void LaneChangeRules_SignalMissingTimedOutOrLeftOn()
	{
		Build(true);
		CharoChange a = Lane(1), b = Lane(2);
		Enter(a);
		Exit(a);
		// Changing lanes with no signal at all costs 7.
		Enter(b);
		Assert.Equal((93, "진로변경시 변경신호 미시행 감점입니다."), (sj.score, sj.gamjumtxt.text));
		sj.gamjumokwin();
		EngineHost.Run(2.1f);
		Exit(b);
		// A left signal on for 3.5 s before entering lane 1 is accepted (still 93). Leaving it on
		// for 10.5 s more costs another 7 (86).
		gs.allowlightSW();
		EngineHost.Run(3.5f);
		Enter(a);
		Assert.Equal(93, sj.score);
		EngineHost.Run(10.5f);
		Assert.Equal((86, "진로변경 완료후 변경신호 미중지 감점입니다."), (sj.score, sj.gamjumtxt.text));
	}

	[Fact]
	public void LaneChangeRules_TwoChangesWithin2sAndTheUturn()
	{
		Build(true);
		CharoChange a = Lane(1), b = Lane(2), c = Lane(3);
		gs.allowlightSW2();
		EngineHost.Run(3.1f);
		// Two changes, 1 → 2 → 3, within 2 s after a signal that has been on for over 3 s cost 7.
		Enter(a); Exit(a); Enter(b); Exit(b); Enter(c);
		EngineHost.Run(2.1f);
		Assert.Equal((93, "진로변경 과다로 감점입니다."), (sj.score, sj.gamjumtxt.text));
		sj.gamjumokwin();
		gs.allowlightSW2();
		sj.GvarOut = 701; // in a U-turn lane changes are not scored until it has ended
		Exit(c); Enter(b);
		Assert.Equal(93, sj.score);
		// After 5.1 s GvarOut has been cleared back to 0.
		EngineHost.Run(5.1f);
		Assert.Equal(0, sj.GvarOut);
	}

	[Fact]
	public void LeavingTheSchoolZone()
	{
		Build(true);
		// Entering sets SafeZoneChk 1; leaving clears it, shows the help text and plays the help
		// animation once.
		var zone = Put<SafeZoneEnt>(s => { s.imt4 = sj; s.imt3 = gs; });
		Enter(zone);
		Assert.Equal(1, sj.SafeZoneChk);
		Exit(zone);
		Assert.Equal((0, "어린이 보호구역이 끝났습니다."), (sj.SafeZoneChk, gs.helptext.text));
		Assert.Equal(1, gs.HelpTextAni.playCount);
	}

	[Fact]
	public void LinesAndObstacles()
	{
		Build(true);
		// GearSwich keeps its own score, apart from SceneJuhang's. Entering the yellow line twice
		// costs only 5 (95), and T_YellowLineColl costs 7 more (88).
		var yellow = Put<YellowLineColl>(s => s.imt3 = gs);
		Enter(yellow);
		Enter(yellow);
		Assert.Equal((95, "길가장자리구역 통행 감점입니다."), (gs.score, gs.helptext.text));
		Assert.True(gs.gamjum.isPlaying);
		Enter(Put<T_YellowLineColl>(s => s.imt3 = gs));
		Assert.Equal(88, gs.score);
		// After a Wheel-tagged entry, a MainCar entry and 0.2 s, the score drops 7 (81) and
		// silkyuck plays.
		var stone = Put<StonTuchiColl>(s => s.imt3 = gs);
		Enter(stone, Body("Wheel"));
		Enter(stone);
		EngineHost.Run(0.2f);
		Assert.Equal((81, "제동구간초과 감점입니다. 제동을 여러번 나눠서 하세요"), (gs.score, gs.helptext.text));
		Assert.True(gs.silkyuck.isPlaying);
		// With C_Left inactive, entering the U-turn line disqualifies 1.1 s later.
		var c = On("C_Left");
		c.SetActive(false);
		Enter(Put<UturnLinecolliderIlban_1>(s => { s.imt4 = sj; s.C_Left = c; s.H_Green = On("H_Green"); }));
		EngineHost.Run(1.1f);
		Assert.Equal((0, "신호위반 실격입니다. "), (sj.score, sj.gamjumtxt.text));
		sj.gamjumokwin();
		sj.score = 100;
		// StopTruck2 with CollName 333 costs 7; touching StopTruck with 444 disqualifies.
		Enter(Put<StopTruck2>(s => { s.imt4 = sj; s.CollName = 333; }));
		Assert.Equal(93, sj.score);
		var lamp = On("lamp").AddComponent<SpriteRenderer>();
		// All four lens fields share one SpriteRenderer; it is off one frame after gamjumokwin and
		// on again 0.5 s later.
		var truck = Put<StopTruck>(s => { s.imt4 = sj; s.CollName = 444; s.Lens_FL = s.Lens_FR = s.Lens_RL = s.Lens_RR = lamp; });
		sj.gamjumokwin();
		EngineHost.Frame();
		Assert.False(lamp.enabled);
		EngineHost.Run(0.5f);
		Assert.True(lamp.enabled);
		Enter(truck);
		Assert.Equal((0, "교통사고 발생으로 실격입니다."), (sj.score, sj.gamjumtxt.text));
	}

	[Fact]
	public void StartChecks()
	{
		Build(true);
		// Each Exit or Enter followed by 0.2 s moves the road start stage sj.z on. With the left
		// arrow still on at stage 2, a prompt and pointer11 appear, and pointer11 hides a frame
		// after the arrow goes off.
		var start = Put<StartCol>(s => { s.imt4 = sj; s.imt3 = gs; });
		gs.allowlightSW();
		Exit(start);
		EngineHost.Run(0.2f);
		Enter(start);
		EngineHost.Run(0.2f);
		Assert.Equal((100, 2, "좌측 방향지시등을 꺼주세요."), (sj.score, sj.z, gs.helptext.text));
		Assert.True(gs.pointer11.activeSelf);
		gs.allowlightSW();
		EngineHost.Frame();
		Assert.False(gs.pointer11.activeSelf);
		Enter(start);
		EngineHost.Run(0.2f);
		gs.allowlightSW2();
		Enter(start);
		EngineHost.Run(0.2f);
		Enter(start);
		EngineHost.Run(0.2f);
		// Done in order, the road start reaches stage 5 with no penalty and the right arrow off.
		Assert.Equal((100, 5, 0), (sj.score, sj.z, gs.arrowlight2));
		// the function course keeps its stage in GearSwich.z and scores there
		var ginung = Put<StartColGinung>(s => s.imt3 = gs);
		// Leaving the course start without a signal costs 5 on gs and sets gs.z to 1. The later
		// entries bring gs.z to 3 and take another 5 (90).
		Exit(ginung);
		EngineHost.Run(0.2f);
		Assert.Equal((95, 1, "출발신호 불이행 감점입니다."), (gs.score, gs.z, gs.helptext.text));
		gs.allowlightSW();
		Enter(ginung);
		EngineHost.Run(0.2f);
		Assert.True(gs.bbic.isPlaying);
		Enter(ginung);
		EngineHost.Run(0.2f);
		Assert.Equal((90, 3), (gs.score, gs.z));

		Build(true); // a road start that leaves the left signal on
		start = Put<StartCol>(s => { s.imt4 = sj; s.imt3 = gs; });
		gs.allowlightSW();
		Exit(start);
		EngineHost.Run(0.2f);
		Enter(start);
		EngineHost.Run(0.2f);
		Enter(start);
		EngineHost.Run(0.2f);
		// Keeping the left arrow on through the whole road start costs 5.
		Assert.Equal((95, "-5점"), (sj.score, sj.gamjumtxt2.text));
	}

	[Fact]
	public void RoadTestEndsWithItsResultOnce()
	{
		Build(true);
		// 75 passes the road test; entering End_Charo twice still sets endvar 1 and plays endment2
		// once.
		sj.score = 75;
		var end = Put<End_Charo>(s => { });
		Enter(end);
		Enter(end);
		Assert.Equal((1, "축하합니다. 합격입니다.", "합격"), (gs.endvar, sj.gamjumtxt.text, sj.gamjumtxt2.text));
		Assert.Equal(1, sj.endment2.playCount);
	}

	[Fact]
	public void CourseEndsPassingInTheEndBox()
	{
		Build(false);
		// Entering the end box sets endboxc 1. With that, 100 points and the right arrow on,
		// EndCol2 reports a pass 2.1 s later.
		var box = Put<endboxcollider>(s => { });
		var end = Put<EndCol2>(s => s.imt3 = gs);
		Enter(box);
		gs.allowlightSW2();
		Enter(end);
		EngineHost.Run(2.1f);
		Assert.Equal((1, 100, "축하합니다. 합격입니다."), (gs.endboxc, gs.score, gs.helptext.text));
	}

	[Fact]
	public void EndRules_RoadBelow70_CourseBelow80OrOutsideTheBox()
	{
		Build(true);
		// 69 fails the road test. Without the end box the course fails, with the score reading 97,
		// and 79 fails even inside the box.
		sj.score = 69;
		gs.EndInvoke();
		Assert.Equal("아쉽습니다. 불합격입니다.", sj.gamjumtxt.text);
		Build(false);
		var end = Put<EndCol2>(s => s.imt3 = gs);
		Enter(end);
		EngineHost.Run(2.1f);
		Assert.Equal((97, "아쉽습니다. 불합격입니다."), (gs.score, gs.helptext.text));
		Build(false);
		gs.score = 79;
		gs.endboxc = 1;
		gs.EndInvoke();
		Assert.Equal("아쉽습니다. 불합격입니다.", gs.helptext.text);
	}

	[Fact]
	public void SuddenEventNotObeyed()
	{
		Build(false);
		// randomvar % 3 + 1 always differs from randomvar (1 → 2, 2 → 3, 3 → 1), so the first spot
		// does nothing and the matching one warns with bbic and the help text.
		Assert.InRange(gs.randomvar, 1, 3);
		var spot = Put<DolBalColl>(s => { s.imt3 = gs; s.DolBalChk = gs.randomvar % 3 + 1; });
		Enter(spot);
		EngineHost.Frame();
		Assert.Equal(0, gs.DolBalVar);
		spot.DolBalChk = gs.randomvar;
		Enter(spot);
		EngineHost.Frame();
		Assert.True(gs.bbic.isPlaying);
		Assert.Equal("돌발상황입니다. 즉시 정지하세요.", gs.helptext.text);
		// Not stopping within 2.1 s costs 15 (85); entering the same spot again takes nothing
		// more.
		EngineHost.Run(2.1f);
		Assert.Equal((85, "돌발상황 지시 불이행 감점입니다."), (gs.score, gs.helptext.text));
		Enter(spot);
		EngineHost.Run(2.1f);
		Assert.Equal(85, gs.score);
	}

	[Fact]
	public void SuddenEventObeyedWithTheBrake()
	{
		Build(false);
		var car = Car();
		// With DolBalVar set, a brake press before the time runs out keeps the score at 100.
		gs.DolBalVar = 1;
		EngineHost.Run(1f);
		car.brakeenter();
		EngineHost.Frame();
		car.brakeexit();
		EngineHost.Run(1.5f);
		Assert.Equal(100, gs.score);
	}
}
