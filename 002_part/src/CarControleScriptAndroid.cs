/*
 * Drives the player's vehicle from on-screen accelerator, clutch and brake buttons. Awake reads
 * the saved model, colour and scene flag from PlayerPrefs, shows and paints that model, and points
 * the four shared wheel colliders at its set through WheelSet. The button handlers only set
 * MotorInputTouch, MotorCo, breakon and the light visuals, reading switch and gear state from imt2
 * and imt6. Update turns that state into brake and motor torque every frame, along with steering
 * from imt3, wheel spin, speed, engine pitch and the minimap marker. FixedUpdate places the wheel
 * meshes on the ground and, when TagVar is 1, runs the forward sensor; the sensor and collisions
 * both report to imt2.gamjumwin.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class CarControleScriptAndroid : MonoBehaviour
{
	/// <summary>
	/// Played only for model 3, which raises the spoiler in brakeenter and lowers it in brakeexit.
	/// </summary>
	public Animator SpoilerAnim;

	/// <summary>
	/// When 1, accelenter shows the nitro object and brakeenter may raise the model 3 spoiler;
	/// accelexit hides the nitro object again.
	/// </summary>
	public int NitroChk;

	/// <summary>
	/// Set to 1 while the model 3 spoiler is raised, so brakeexit plays the lowering animation only
	/// once per raise.
	/// </summary>
	public int SpoilerUp;

	/// <summary>
	/// Read from PlayerPrefs in Awake; 1 selects FerrariRed and colorButtons[9] for model 10, and
	/// any other value selects FerrariWhite.
	/// </summary>
	public int FerrariCol;

	public GameObject Nitro;

	/// <summary>
	/// Nitro object for model 11; every other model toggles Nitro instead.
	/// </summary>
	public GameObject NitroLafe;

	public Renderer FerrariMat;

	public Renderer FerrariMat1;

	public Renderer FerrariMat2;

	public Material FerrariRed;

	public Material FerrariWhite;

	public GameObject FerrariDoorBtn;

	public GameObject LaFerrariDoorBtn;

	public GameObject BugattiSpoilerBtn;

	public GameObject LaFerrariSpoilerBtn;

	public AudioSource EnginSound_1;

	public AudioSource EnginSound_2;

	public AudioSource EngAudioAcces;

	public Rigidbody rb;

	public Image AccelBTn;

	public Image BrakeBTn;

	public Image CluchiBTn;

	public Button BTN;

	public Image HandleObj;

	public Sprite Handle_1;

	public Sprite Handle_3;

	public Sprite Handle_4;

	public Sprite Handle_5;

	public Sprite Handle_6;

	public Sprite Handle_7;

	public Sprite Handle_8;

	public Sprite Handle_9;

	/// <summary>
	/// Brake, reverse and idle light textures are swapped onto these materials by index,
	/// CarMaterial_0 for model 0 through CarMaterial_9 for model 9; model 3 uses the CarMaterial_11
	/// object instead.
	/// </summary>
	public Material CarMaterial_0;

	public Material CarMaterial_1;

	public Material CarMaterial_2;

	public Material CarMaterial_3;

	public Material CarMaterial_4;

	public Material CarMaterial_5;

	public Material CarMaterial_6;

	public Material CarMaterial_7;

	public Material CarMaterial_8;

	public Material CarMaterial_9;

	/// <summary>
	/// Models 10 and 11 show their light state by activating these objects rather than by changing
	/// a texture: active for brake and reverse, inactive for idle.
	/// </summary>
	public GameObject CarMaterial_10L;

	public GameObject CarMaterial_10R;

	public GameObject CarMaterial_11;

	public GameObject CarMaterial_11L;

	public GameObject CarMaterial_11R;

	public GameObject CarMaterial_11C;

	/// <summary>
	/// Awake moves the car here when the saved scene flag is 7.
	/// </summary>
	public GameObject PositionPark;

	public GameObject Position_Bus;

	public GameObject Navi2;

	public GameObject CarWheels;

	public GameObject SmCarWheels;

	public GameObject BusWheels;

	public GameObject New1Wheels;

	public GameObject New2Wheels;

	public GameObject K9Wheels;

	public GameObject FerrariWheels;

	public GameObject BugattiWheels;

	public GameObject AccentWheels;

	public GameObject LaFerrariWheels;

	public GameObject CarWheelsColl_1;

	public GameObject CarWheelsColl_2;

	public GameObject CarWheelsColl_3;

	public GameObject CarWheelsColl_4;

	public GameObject SmCarWheelsColl_1;

	public GameObject SmCarWheelsColl_2;

	public GameObject SmCarWheelsColl_3;

	public GameObject SmCarWheelsColl_4;

	public GameObject BusWheelsColl_1;

	public GameObject BusWheelsColl_2;

	public GameObject BusWheelsColl_3;

	public GameObject BusWheelsColl_4;

	public GameObject New1CarWheelsColl_1;

	public GameObject New1CarWheelsColl_2;

	public GameObject New1CarWheelsColl_3;

	public GameObject New1CarWheelsColl_4;

	public GameObject New2CarWheelsColl_1;

	public GameObject New2CarWheelsColl_2;

	public GameObject New2CarWheelsColl_3;

	public GameObject New2CarWheelsColl_4;

	public GameObject K9CarWheelsColl_1;

	public GameObject K9CarWheelsColl_2;

	public GameObject K9CarWheelsColl_3;

	public GameObject K9CarWheelsColl_4;

	public GameObject FerrariCarWheelsColl_1;

	public GameObject FerrariCarWheelsColl_2;

	public GameObject FerrariCarWheelsColl_3;

	public GameObject FerrariCarWheelsColl_4;

	public GameObject BugattiCarWheelsColl_1;

	public GameObject BugattiCarWheelsColl_2;

	public GameObject BugattiCarWheelsColl_3;

	public GameObject BugattiCarWheelsColl_4;

	public GameObject AccentCarWheelsColl_1;

	public GameObject AccentCarWheelsColl_2;

	public GameObject AccentCarWheelsColl_3;

	public GameObject AccentCarWheelsColl_4;

	public GameObject LaFerrariCarWheelsColl_1;

	public GameObject LaFerrariCarWheelsColl_2;

	public GameObject LaFerrariCarWheelsColl_3;

	public GameObject LaFerrariCarWheelsColl_4;

	public GameObject DownCamera;

	public GameObject BackMirror;

	public GameObject SideMirrorL;

	public GameObject SideMirrorR;

	/// <summary>
	/// The four colliders every other method drives. WheelSet in Awake points them at the chosen
	/// model's set, so they hold the inspector values until then.
	/// </summary>
	public WheelCollider wheelFL;

	public WheelCollider wheelFR;

	public WheelCollider wheelRL;

	public WheelCollider wheelRR;

	public WheelCollider wheelFL_Bus;

	public WheelCollider wheelFR_Bus;

	public WheelCollider wheelRL_Bus;

	public WheelCollider wheelRR_Bus;

	public WheelCollider wheelFL_Cars;

	public WheelCollider wheelFR_Cars;

	public WheelCollider wheelRL_Cars;

	public WheelCollider wheelRR_Cars;

	public WheelCollider wheelFL_SmCars;

	public WheelCollider wheelFR_SmCars;

	public WheelCollider wheelRL_SmCars;

	public WheelCollider wheelRR_SmCars;

	public WheelCollider wheelFL_New1Car;

	public WheelCollider wheelFR_New1Car;

	public WheelCollider wheelRL_New1Car;

	public WheelCollider wheelRR_New1Car;

	public WheelCollider wheelFL_New2Car;

	public WheelCollider wheelFR_New2Car;

	public WheelCollider wheelRL_New2Car;

	public WheelCollider wheelRR_New2Car;

	public WheelCollider wheelFL_K9Car;

	public WheelCollider wheelFR_K9Car;

	public WheelCollider wheelRL_K9Car;

	public WheelCollider wheelRR_K9Car;

	public WheelCollider wheelFL_FerrariCar;

	public WheelCollider wheelFR_FerrariCar;

	public WheelCollider wheelRL_FerrariCar;

	public WheelCollider wheelRR_FerrariCar;

	public WheelCollider wheelFL_BugattiCar;

	public WheelCollider wheelFR_BugattiCar;

	public WheelCollider wheelRL_BugattiCar;

	public WheelCollider wheelRR_BugattiCar;

	public WheelCollider wheelFL_AccentCar;

	public WheelCollider wheelFR_AccentCar;

	public WheelCollider wheelRL_AccentCar;

	public WheelCollider wheelRR_AccentCar;

	public WheelCollider wheelFL_LaFerrariCar;

	public WheelCollider wheelFR_LaFerrariCar;

	public WheelCollider wheelRL_LaFerrariCar;

	public WheelCollider wheelRR_LaFerrariCar;

	/// <summary>
	/// Mesh transforms that WheelPosition and the default branch of Update move for every model
	/// without its own set in those methods.
	/// </summary>
	public Transform wheelFLTrans;

	public Transform wheelFRTrans;

	public Transform wheelRLTrans;

	public Transform wheelRRTrans;

	public Transform SmwheelFLTrans;

	public Transform SmwheelFRTrans;

	public Transform SmwheelRLTrans;

	public Transform SmwheelRRTrans;

	public Transform wheelFLTrans_Bus;

	public Transform wheelFRTrans_Bus;

	public Transform wheelRLTrans_Bus;

	public Transform wheelRRTrans_Bus;

	public Transform New1wheelFLTrans;

	public Transform New1wheelFRTrans;

	public Transform New1wheelRLTrans;

	public Transform New1wheelRRTrans;

	public Transform New2wheelFLTrans;

	public Transform New2wheelFRTrans;

	public Transform New2wheelRLTrans;

	public Transform New2wheelRRTrans;

	public Transform K9wheelFLTrans;

	public Transform K9wheelFRTrans;

	public Transform K9wheelRLTrans;

	public Transform K9wheelRRTrans;

	public Transform FerrariwheelFLTrans;

	public Transform FerrariwheelFRTrans;

	public Transform FerrariwheelRLTrans;

	public Transform FerrariwheelRRTrans;

	public Transform BugattiwheelFLTrans;

	public Transform BugattiwheelFRTrans;

	public Transform BugattiwheelRLTrans;

	public Transform BugattiwheelRRTrans;

	public Transform AccentwheelFLTrans;

	public Transform AccentwheelFRTrans;

	public Transform AccentwheelRLTrans;

	public Transform AccentwheelRRTrans;

	public Transform LaFerrariwheelFLTrans;

	public Transform LaFerrariwheelFRTrans;

	public Transform LaFerrariwheelRLTrans;

	public Transform LaFerrariwheelRRTrans;

	/// <summary>
	/// Steering latch: becomes 1 once the steer angle passes 4.7 degrees and returns to 0 when it
	/// drops below 1 degree, which is when WayLightChk2 is scheduled.
	/// </summary>
	public int wheelAngleChk;

	public float lowestSteerAtSpeed = 50f;

	public float lowSpeedSteerAngel = 10f;

	public float highSpeedSteerAngel = 1f;

	public float decellarationSpeed = 200f;

	public float maxTorque = 200f;

	/// <summary>
	/// Whole-number speed rounded from the rigidbody velocity in Update; it gates the clutch, truck
	/// and bus gear windows, the spoiler, the sensor and the crash sound.
	/// </summary>
	public int currentSpeed;

	/// <summary>
	/// Unrounded speed, used in Update to choose the steering wheel release speed.
	/// </summary>
	public float currentSpeedB;

	public float topSpeed = 400f;

	public float maxReverseSpeed = 50f;

	public GameObject backLightObject1;

	public Renderer BackLigRender1;

	/// <summary>
	/// EngineSound sets this source's pitch from the gear band the speed falls in.
	/// </summary>
	public AudioSource AudioAcces;

	public AudioSource CarCrash;

	public GameObject backLightObject2;

	public Material idleLightMaterial;

	public Material brakeLightMaterial;

	public Material reverseLightMaterial;

	public Texture idleLig;

	public Texture brakeLig;

	public Texture reverseLig;

	public Texture TruckidleLig;

	public Texture TruckbrakeLig;

	public Texture TruckreverseLig;

	public Texture BusidleLig;

	public Texture BusbrakeLig;

	public Texture BusreverseLig;

	public Texture AccentidleLig;

	public Texture AccentbrakeLig;

	public Texture AccentreverseLig;

	public Texture SparkidleLig;

	public Texture SparkbrakeLig;

	public Texture SparkreverseLig;

	public Texture LamboridleLig;

	public Texture LamborbrakeLig;

	public Texture LamborreverseLig;

	public Texture NewCar_1_idleLig;

	public Texture NewCar_1_brakeLig;

	public Texture NewCar_1_reverseLig;

	public Texture NewCar_2_idleLig;

	public Texture NewCar_2_brakeLig;

	public Texture NewCar_2_reverseLig;

	public Texture K9_idleLig;

	public Texture K9_brakeLig;

	public Texture K9_reverseLig;

	public bool braked;

	/// <summary>
	/// 1 while the brake button is held. Update then adds brake torque each frame, and Sensors
	/// stays quiet.
	/// </summary>
	public int breakon;

	public float maxBrakeTorque = 300f;

	private float mySidewayFriction;

	private float myForwardFriction;

	private float slipSidewayFriction;

	private float slipForwardFriction;

	public Texture2D speedOMeterDial;

	public Texture2D speedOMeterPointer;

	/// <summary>
	/// Upper speed bound of each gear band, in ascending order. EngineSound takes the first bound
	/// above currentSpeed, or the last one.
	/// </summary>
	public int[] gearRatio;

	public int gear;

	public GameObject spark;

	public GUITexture gasButton;

	public GUITexture brakeButton;

	/// <summary>
	/// Throttle factor set by the buttons: 1 forward, -1 reverse, 0.1 or -0.07 coasting, 0.2 clutch
	/// creep, 0 idle. Update tests it for exact equality with these literals.
	/// </summary>
	public float MotorInputTouch;

	public int MotorSwitch;

	/// <summary>
	/// Brake torque Update applies to all four wheels whenever the brake is released.
	/// </summary>
	public float brakePower;

	/// <summary>
	/// Accumulated wheel spin in degrees. It is never wrapped, so it only grows or shrinks with
	/// wheel rpm.
	/// </summary>
	public float spinAngle;

	/// <summary>
	/// Selects which throttle branch accelenter and accelexit take: 0 for the forward case, 1 for
	/// the reverse case.
	/// </summary>
	public int gearRwork;

	public GameObject SliderT;

	public float handleval;

	public Slider SliderObj;

	/// <summary>
	/// Shared switch and gear state: key switch, side switch, gear slider, brake flag and arrow
	/// flags. Most handlers read it before they set any throttle.
	/// </summary>
	public GearSwich imt2;

	/// <summary>
	/// GearNum from this object chooses the speed window for models 1 and 2 and gates the clutch.
	/// </summary>
	public virtualjoystick imt6;

	/// <summary>
	/// Update writes wheelReleasedSpeed here and reads wheelAngle for the steer angle and the
	/// sensor.
	/// </summary>
	public SteeringWheel imt3;

	public SceneJuhang imt4;

	public Vector3 pos;

	public RaycastHit hit;

	/// <summary>
	/// Sideways offset of the sensor ray's origin from the car's position, along the car's right
	/// axis.
	/// </summary>
	public float frontSensorSideDistance;

	/// <summary>
	/// Reach of the forward sensor ray.
	/// </summary>
	public float sensorLength = 10f;

	public float mytimer;

	public RectTransform MiniMapPoint;

	public Image MiniMapPointImg;

	/// <summary>
	/// Direction of the minimap marker's pulse: 1 fades green down, 0 fades it up.
	/// </summary>
	public int mytimerAni;

	/// <summary>
	/// One object per model, indexed by the saved model number; Awake activates only the matching
	/// one.
	/// </summary>
	public GameObject[] carnum;

	/// <summary>
	/// Colour swatches indexed by the saved colour number; index 9 is used for model 10 when
	/// FerrariCol is 1.
	/// </summary>
	public Image[] colorButtons;

	/// <summary>
	/// Saved model index from PlayerPrefs "carnum". Nearly every method branches on it.
	/// </summary>
	private int SaveData;

	/// <summary>
	/// Saved colour index from PlayerPrefs "carcolnum", used to pick from colorButtons.
	/// </summary>
	private int SaveData2;

	public GameObject SliderTBack;

	public GameObject SliderTBack2;

	public GameObject Lens_flare_RR;

	public GameObject Lens_flare_RL;

	public GameObject Lens_flare_FR;

	public GameObject Lens_flare_FL;

	public Texture CarSignNameG;

	/// <summary>
	/// Engine ramp factor multiplied into motor torque. Update raises it by 0.08 per frame toward
	/// 0.8, and the exit handlers reset it to 0.
	/// </summary>
	public float MotorCo;

	/// <summary>
	/// Scene flag read once in Awake; 7 places the car at PositionPark.
	/// </summary>
	public int SceneCheckv;

	/// <summary>
	/// Only when this is 1 does FixedUpdate run the forward sensor.
	/// </summary>
	public int TagVar;

	/// <summary>
	/// Must run before any handler or Update, because it assigns the four wheel colliders those
	/// methods dereference. The saved model index must be a valid index into carnum, and for
	/// painted models the colour index must be valid for colorButtons.
	/// </summary>
	public virtual void Awake()
	{
		SaveData = PlayerPrefs.GetInt("carnum");
		SaveData2 = PlayerPrefs.GetInt("carcolnum");
		FerrariCol = PlayerPrefs.GetInt("FerrariCol");
		SceneCheckv = PlayerPrefs.GetInt("SceneCheck");
		// Resetting the stored flag right after reading it means a value of 7 takes effect for
		// only one scene load.
		PlayerPrefs.SetInt("SceneCheck", 0);
		for (int i = 0; i < carnum.Length; i++)
		{
			carnum[i].SetActive(i == SaveData);
		}
		// Painted as DemoManager.Start paints the saved car: 1, 2, 3, 6, 7 and 9 keep their colour,
		// the red Ferrari (10 with FerrariCol 1) takes colorButtons[9].
		if (SaveData != 1 && SaveData != 2 && SaveData != 3 && SaveData != 6 && SaveData != 7 && SaveData != 9)
		{
			Transform car = carnum[SaveData].transform;
			// Example: model 10 with FerrariCol 1 takes colorButtons[9] whatever the saved colour;
			// model 5 with colour 4 takes colorButtons[4].
			Color color = colorButtons[(SaveData == 10 && FerrariCol == 1) ? 9 : SaveData2].color;
			car.FindChild("body").GetComponent<MeshRenderer>().materials[0].color = color;
			if (SaveData == 10)
			{
				// The three Ferrari renderers get a whole material, while the body and doors only
				// get their first material's colour changed.
				Material material = (FerrariCol == 1) ? FerrariRed : FerrariWhite;
				FerrariMat.material = material;
				FerrariMat1.material = material;
				FerrariMat2.material = material;
				car.FindChild("Door_L").GetComponent<MeshRenderer>().materials[0].color = color;
				car.FindChild("Door_R").GetComponent<MeshRenderer>().materials[0].color = color;
			}
			if (SaveData == 11)
			{
				// Model 11 paints material slot 1 of its doors, not slot 0 as the body does.
				car.FindChild("LaFeDoorL/Door_L").GetComponent<MeshRenderer>().materials[1].color = color;
				car.FindChild("LaFeDoorR/Door_R").GetComponent<MeshRenderer>().materials[1].color = color;
				car.FindChild("Laferrari_Spoiler").GetComponent<MeshRenderer>().materials[0].color = color;
			}
		}
		// The model's wheel colliders drive the car; its wheels and wheel-collider objects are shown
		// (the sets Update turns).
		if (SaveData == 0)
		{
			WheelSet(wheelFL_AccentCar, wheelFR_AccentCar, wheelRL_AccentCar, wheelRR_AccentCar, AccentWheels, AccentCarWheelsColl_1, AccentCarWheelsColl_2, AccentCarWheelsColl_3, AccentCarWheelsColl_4);
		}
		if (SaveData == 1 || SaveData == 5 || SaveData == 8)
		{
			WheelSet(wheelFL_Cars, wheelFR_Cars, wheelRL_Cars, wheelRR_Cars, CarWheels, CarWheelsColl_1, CarWheelsColl_2, CarWheelsColl_3, CarWheelsColl_4);
		}
		if (SaveData == 2)
		{
			WheelSet(wheelFL_Bus, wheelFR_Bus, wheelRL_Bus, wheelRR_Bus, BusWheels, BusWheelsColl_1, BusWheelsColl_2, BusWheelsColl_3, BusWheelsColl_4);
		}
		if (SaveData == 3)
		{
			WheelSet(wheelFL_BugattiCar, wheelFR_BugattiCar, wheelRL_BugattiCar, wheelRR_BugattiCar, BugattiWheels, BugattiCarWheelsColl_1, BugattiCarWheelsColl_2, BugattiCarWheelsColl_3, BugattiCarWheelsColl_4);
		}
		if (SaveData == 4)
		{
			WheelSet(wheelFL_SmCars, wheelFR_SmCars, wheelRL_SmCars, wheelRR_SmCars, SmCarWheels, SmCarWheelsColl_1, SmCarWheelsColl_2, SmCarWheelsColl_3, SmCarWheelsColl_4);
		}
		if (SaveData == 6)
		{
			WheelSet(wheelFL_New1Car, wheelFR_New1Car, wheelRL_New1Car, wheelRR_New1Car, New1Wheels, New1CarWheelsColl_1, New1CarWheelsColl_2, New1CarWheelsColl_3, New1CarWheelsColl_4);
		}
		if (SaveData == 7)
		{
			WheelSet(wheelFL_New2Car, wheelFR_New2Car, wheelRL_New2Car, wheelRR_New2Car, New2Wheels, New2CarWheelsColl_1, New2CarWheelsColl_2, New2CarWheelsColl_3, New2CarWheelsColl_4);
		}
		if (SaveData == 9)
		{
			WheelSet(wheelFL_K9Car, wheelFR_K9Car, wheelRL_K9Car, wheelRR_K9Car, K9Wheels, K9CarWheelsColl_1, K9CarWheelsColl_2, K9CarWheelsColl_3, K9CarWheelsColl_4);
		}
		if (SaveData == 10)
		{
			WheelSet(wheelFL_FerrariCar, wheelFR_FerrariCar, wheelRL_FerrariCar, wheelRR_FerrariCar, FerrariWheels, FerrariCarWheelsColl_1, FerrariCarWheelsColl_2, FerrariCarWheelsColl_3, FerrariCarWheelsColl_4);
		}
		if (SaveData == 11)
		{
			WheelSet(wheelFL_LaFerrariCar, wheelFR_LaFerrariCar, wheelRL_LaFerrariCar, wheelRR_LaFerrariCar, LaFerrariWheels, LaFerrariCarWheelsColl_1, LaFerrariCarWheelsColl_2, LaFerrariCarWheelsColl_3, LaFerrariCarWheelsColl_4);
		}
		// Applied after the wheel set is chosen, and it only moves the transform; velocity is not
		// touched.
		if (SceneCheckv == 7)
		{
			transform.position = PositionPark.transform.position;
		}
	}

	/// <summary>
	/// Every shown object, such as the wheel meshes and the four collider objects, is activated,
	/// but nothing of any other model is deactivated here.
	/// </summary>
	public virtual void WheelSet(WheelCollider fl, WheelCollider fr, WheelCollider rl, WheelCollider rr, params GameObject[] shown)
	{
		wheelFL = fl;
		wheelFR = fr;
		wheelRL = rl;
		wheelRR = rr;
		foreach (GameObject item in shown)
		{
			item.SetActive(true);
		}
	}

	/// <summary>
	/// Records the rear-right wheel's current stiffness as the normal grip and fixes the low slip
	/// values, so SetSlip can switch between the two. wheelRR must already be assigned, so this
	/// only works after Awake.
	/// </summary>
	public virtual void SetValues()
	{
		myForwardFriction = wheelRR.forwardFriction.stiffness;
		mySidewayFriction = wheelRR.sidewaysFriction.stiffness;
		slipForwardFriction = 0.04f;
		slipSidewayFriction = 0.08f;
	}

	/// <summary>
	/// Darkens the button's red channel as press feedback. Forward throttle needs gearRwork 0, key
	/// switch 1, slider 3 and side switch 1; reverse needs gearRwork 1 and slider 1.
	/// </summary>
	public virtual void accelenter()
	{
		Color color = AccelBTn.color;
		color.r = 0.3f;
		AccelBTn.color = color;
		if (gearRwork == 0 && imt2.keyswnum == 1 && imt2.slider.value == 3 && imt2.sidegearswnum == 1)
		{
			MotorInputTouch = 1f;
			// Repeats the gate of the outer branch, so nitro only appears while forward throttle
			// is being set.
			if (NitroChk == 1 && imt2.slider.value == 3 && imt2.keyswnum == 1 && imt2.sidegearswnum == 1)
			{
				if (SaveData == 11)
				{
					NitroLafe.SetActive(true);
				}
				else
				{
					Nitro.SetActive(true);
				}
			}
		}
		else
		{
			if (gearRwork == 1 && imt2.keyswnum == 1 && imt2.slider.value == 1 && imt2.sidegearswnum == 1)
			{
				MotorInputTouch = -1f;
			}
		}
		// Runs last, so with the slider at 2 and the key on, the throttle is forced to 0 even if a
		// branch above set it.
		if (imt2.slider.value == 2 && imt2.keyswnum == 1)
		{
			MotorInputTouch = 0f;
		}
	}

	/// <summary>
	/// Releasing the pedal leaves a small coasting throttle. Update then holds MotorCo at 0.8, so
	/// forward coasting gives 200 × 0.1 × 0.8 = 16 torque with the default maxTorque; models 1 and
	/// 2 get no coasting at all.
	/// </summary>
	public virtual void accelexit()
	{
		Color color = AccelBTn.color;
		color.r = 1f;
		AccelBTn.color = color;
		// MotorCo restarts its ramp from 0 on the next press.
		MotorCo = 0f;
		if (NitroChk == 1)
		{
			if (SaveData == 11)
			{
				NitroLafe.SetActive(false);
			}
			else
			{
				Nitro.SetActive(false);
			}
		}
		if (gearRwork == 0 && imt2.keyswnum == 1 && imt2.sidegearswnum == 1)
		{
			if (SaveData == 1 || SaveData == 2)
			{
				MotorInputTouch = 0f;
			}
			else
			{
				MotorInputTouch = 0.1f;
			}
		}
		else
		{
			if (gearRwork == 1 && imt2.keyswnum == 1 && imt2.sidegearswnum == 1)
			{
				if (SaveData == 1 || SaveData == 2)
				{
					MotorInputTouch = 0f;
				}
				else
				{
					MotorInputTouch = -0.07f;
				}
			}
		}
		// Unlike accelenter, this neutral check ignores the key switch.
		if (imt2.slider.value == 2)
		{
			MotorInputTouch = 0f;
		}
	}

	/// <summary>
	/// Hides SliderTBack2 while the clutch is held; cluchiexit shows it again.
	/// </summary>
	public virtual void cluchienter()
	{
		SliderTBack2.SetActive(false);
		Color color = CluchiBTn.color;
		color.r = 0.3f;
		CluchiBTn.color = color;
		// Creep only starts at 10 or below and in GearNum 1 or 2. With MotorCo set straight to
		// 0.8, the torque is 200 × 0.2 × 0.8 = 32 at the default maxTorque.
		if (currentSpeed <= 10)
		{
			if (imt6.GearNum == 1 || imt6.GearNum == 2)
			{
				if (imt2.keyswnum == 1 && imt2.sidegearswnum == 1)
				{
					MotorInputTouch = 0.2f;
					MotorCo = 0.8f;
				}
			}
		}
	}

	/// <summary>
	/// Releasing the clutch cuts throttle and ramp unconditionally, even if the accelerator is
	/// still held.
	/// </summary>
	public virtual void cluchiexit()
	{
		SliderTBack2.SetActive(true);
		MotorInputTouch = 0f;
		MotorCo = 0f;
		Color color = CluchiBTn.color;
		color.r = 1f;
		CluchiBTn.color = color;
	}

	/// <summary>
	/// Sets the brake flag both here and on imt2, and disables BTN while braking. Light visuals
	/// change only when the key switch is on.
	/// </summary>
	public virtual void brakeenter()
	{
		Color color = BrakeBTn.color;
		color.r = 0.3f;
		BrakeBTn.color = color;
		BTN.enabled = false;
		breakon = 1;
		imt2.breakon = 1;
		SliderObj.enabled = true;
		// Every model index from 0 to 11 has its own brake-light action below, either a texture
		// swap or activated objects.
		if (imt2.keyswnum == 1)
		{
			if (SaveData == 0)
			{
				CarMaterial_0.mainTexture = AccentbrakeLig;
			}
			if (SaveData != 0)
			{
				if (SaveData == 1)
				{
					CarMaterial_1.mainTexture = TruckbrakeLig;
				}
				else
				{
					if (SaveData == 2)
					{
						CarMaterial_2.mainTexture = BusbrakeLig;
					}
					else
					{
						if (SaveData == 3)
						{
							CarMaterial_11.SetActive(true);
							// The spoiler rises only for model 3 with nitro enabled at a speed of
							// 60 or more; SpoilerUp records it for brakeexit.
							if (NitroChk == 1 && currentSpeed >= 60)
							{
								SpoilerUp = 1;
								SpoilerAnim.Play("Bugatti_spoiler_UpUp");
							}
						}
						else
						{
							if (SaveData == 4)
							{
								CarMaterial_4.mainTexture = SparkbrakeLig;
							}
							else
							{
								if (SaveData == 5)
								{
									CarMaterial_5.mainTexture = LamborbrakeLig;
								}
								else
								{
									if (SaveData == 6)
									{
										CarMaterial_6.mainTexture = NewCar_1_brakeLig;
									}
									else
									{
										if (SaveData == 7)
										{
											CarMaterial_7.mainTexture = NewCar_2_brakeLig;
										}
										else
										{
											if (SaveData == 8)
											{
												CarMaterial_8.mainTexture = brakeLig;
											}
											else
											{
												if (SaveData == 9)
												{
													CarMaterial_9.mainTexture = K9_brakeLig;
												}
												else
												{
													if (SaveData == 10)
													{
														CarMaterial_10L.SetActive(true);
														CarMaterial_10R.SetActive(true);
													}
													else
													{
														if (SaveData == 11)
														{
															CarMaterial_11L.SetActive(true);
															CarMaterial_11R.SetActive(true);
															CarMaterial_11C.SetActive(true);
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			// While the key is on, braking re-enables the gear slider and hides the gear message.
			imt2.slider.enabled = true;
			imt2.GearMessage.SetActive(false);
		}
	}

	/// <summary>
	/// Undoes brakeenter, then asks imt2 to update the gear and sets lights from the slider value.
	/// Reading order: 3 gives idle lights with the slider enabled, 1 gives reverse lights, 2 gives
	/// idle lights with zero throttle, 0 gives idle lights. For 0 and 1 the slider is then disabled
	/// and the gear message shown.
	/// </summary>
	public virtual void brakeexit()
	{
		if (SaveData == 3)
		{
			if (NitroChk == 1)
			{
				if (SpoilerUp == 1)
				{
					SpoilerAnim.Play("Bugatti_spoiler_DownDown");
					SpoilerUp = 0;
				}
			}
		}
		Color color = BrakeBTn.color;
		color.r = 1f;
		BrakeBTn.color = color;
		breakon = 0;
		imt2.breakon = 0;
		BTN.enabled = true;
		// Called before the slider checks below, so they read whatever value updategear leaves.
		imt2.updategear();
		// Slider value 3 restores idle lights. For model 3 and models 10 and 11, idle means the
		// light objects are deactivated.
		if (imt2.slider.value == 3)
		{
			imt2.slider.enabled = true;
			imt2.GearMessage.SetActive(false);
			if (SaveData == 0)
			{
				CarMaterial_0.mainTexture = AccentidleLig;
			}
			if (SaveData != 0)
			{
				if (SaveData == 1)
				{
					CarMaterial_1.mainTexture = TruckidleLig;
				}
				else
				{
					if (SaveData == 2)
					{
						CarMaterial_2.mainTexture = BusidleLig;
					}
					else
					{
						if (SaveData == 3)
						{
							CarMaterial_11.SetActive(false);
						}
						else
						{
							if (SaveData == 4)
							{
								CarMaterial_4.mainTexture = SparkidleLig;
							}
							else
							{
								if (SaveData == 5)
								{
									CarMaterial_5.mainTexture = LamboridleLig;
								}
								else
								{
									if (SaveData == 6)
									{
										CarMaterial_6.mainTexture = NewCar_1_idleLig;
									}
									else
									{
										if (SaveData == 7)
										{
											CarMaterial_7.mainTexture = NewCar_2_idleLig;
										}
										else
										{
											if (SaveData == 8)
											{
												CarMaterial_8.mainTexture = idleLig;
											}
											else
											{
												if (SaveData == 9)
												{
													CarMaterial_9.mainTexture = K9_idleLig;
												}
												else
												{
													if (SaveData == 10)
													{
														CarMaterial_10L.SetActive(false);
														CarMaterial_10R.SetActive(false);
													}
													else
													{
														if (SaveData == 11)
														{
															CarMaterial_11L.SetActive(false);
															CarMaterial_11R.SetActive(false);
															CarMaterial_11C.SetActive(false);
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// Slider value 1 shows reverse lights. For models 3, 10 and 11 these are the same objects
		// as the brake lights, left active.
		if (imt2.slider.value == 1)
		{
			if (SaveData == 0)
			{
				CarMaterial_0.mainTexture = AccentreverseLig;
			}
			if (SaveData != 0)
			{
				if (SaveData == 1)
				{
					CarMaterial_1.mainTexture = TruckreverseLig;
				}
				else
				{
					if (SaveData == 2)
					{
						CarMaterial_2.mainTexture = BusreverseLig;
					}
					else
					{
						if (SaveData == 3)
						{
							CarMaterial_11.SetActive(true);
						}
						else
						{
							if (SaveData == 4)
							{
								CarMaterial_4.mainTexture = SparkreverseLig;
							}
							else
							{
								if (SaveData == 5)
								{
									CarMaterial_5.mainTexture = LamborreverseLig;
								}
								else
								{
									if (SaveData == 6)
									{
										CarMaterial_6.mainTexture = NewCar_1_reverseLig;
									}
									else
									{
										if (SaveData == 7)
										{
											CarMaterial_7.mainTexture = NewCar_2_reverseLig;
										}
										else
										{
											if (SaveData == 8)
											{
												CarMaterial_8.mainTexture = reverseLig;
											}
											else
											{
												if (SaveData == 9)
												{
													CarMaterial_9.mainTexture = K9_reverseLig;
												}
												else
												{
													if (SaveData == 10)
													{
														CarMaterial_10L.SetActive(true);
														CarMaterial_10R.SetActive(true);
													}
													else
													{
														if (SaveData == 11)
														{
															CarMaterial_11L.SetActive(true);
															CarMaterial_11R.SetActive(true);
															CarMaterial_11C.SetActive(true);
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// Slider value 2 also clears the throttle, so releasing the brake there never leaves the
		// car driving.
		if (imt2.slider.value == 2)
		{
			MotorInputTouch = 0f;
			imt2.slider.enabled = true;
			imt2.GearMessage.SetActive(false);
			if (SaveData == 0)
			{
				CarMaterial_0.mainTexture = AccentidleLig;
			}
			if (SaveData != 0)
			{
				if (SaveData == 1)
				{
					CarMaterial_1.mainTexture = TruckidleLig;
				}
				else
				{
					if (SaveData == 2)
					{
						CarMaterial_2.mainTexture = BusidleLig;
					}
					else
					{
						if (SaveData == 3)
						{
							CarMaterial_11.SetActive(false);
						}
						else
						{
							if (SaveData == 4)
							{
								CarMaterial_4.mainTexture = SparkidleLig;
							}
							else
							{
								if (SaveData == 5)
								{
									CarMaterial_5.mainTexture = LamboridleLig;
								}
								else
								{
									if (SaveData == 6)
									{
										CarMaterial_6.mainTexture = NewCar_1_idleLig;
									}
									else
									{
										if (SaveData == 7)
										{
											CarMaterial_7.mainTexture = NewCar_2_idleLig;
										}
										else
										{
											if (SaveData == 8)
											{
												CarMaterial_8.mainTexture = idleLig;
											}
											else
											{
												if (SaveData == 9)
												{
													CarMaterial_9.mainTexture = K9_idleLig;
												}
												else
												{
													if (SaveData == 10)
													{
														CarMaterial_10L.SetActive(false);
														CarMaterial_10R.SetActive(false);
													}
													else
													{
														if (SaveData == 11)
														{
															CarMaterial_11L.SetActive(false);
															CarMaterial_11R.SetActive(false);
															CarMaterial_11C.SetActive(false);
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// Positions 0 and 1 lock the slider and show the gear message until the next brake press
		// re-enables it.
		if (imt2.slider.value == 0 || imt2.slider.value == 1)
		{
			imt2.slider.enabled = false;
			imt2.GearMessage.SetActive(true);
		}
		if (imt2.slider.value == 0)
		{
			if (SaveData == 0)
			{
				CarMaterial_0.mainTexture = AccentidleLig;
			}
			if (SaveData != 0)
			{
				if (SaveData == 1)
				{
					CarMaterial_1.mainTexture = TruckidleLig;
				}
				else
				{
					if (SaveData == 2)
					{
						CarMaterial_2.mainTexture = BusidleLig;
					}
					else
					{
						if (SaveData == 3)
						{
							CarMaterial_11.SetActive(false);
						}
						else
						{
							if (SaveData == 4)
							{
								CarMaterial_4.mainTexture = SparkidleLig;
							}
							else
							{
								if (SaveData == 5)
								{
									CarMaterial_5.mainTexture = LamboridleLig;
								}
								else
								{
									if (SaveData == 6)
									{
										CarMaterial_6.mainTexture = NewCar_1_idleLig;
									}
									else
									{
										if (SaveData == 7)
										{
											CarMaterial_7.mainTexture = NewCar_2_idleLig;
										}
										else
										{
											if (SaveData == 8)
											{
												CarMaterial_8.mainTexture = idleLig;
											}
											else
											{
												if (SaveData == 9)
												{
													CarMaterial_9.mainTexture = K9_idleLig;
												}
												else
												{
													if (SaveData == 10)
													{
														CarMaterial_10L.SetActive(false);
														CarMaterial_10R.SetActive(false);
													}
													else
													{
														if (SaveData == 11)
														{
															CarMaterial_11L.SetActive(false);
															CarMaterial_11R.SetActive(false);
															CarMaterial_11C.SetActive(false);
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Runs the ground placement of the wheel meshes on the physics step; the sensor ray is cast
	/// only when TagVar is 1.
	/// </summary>
	public virtual void FixedUpdate()
	{
		WheelPosition();
		if (TagVar == 1)
		{
			Sensors();
		}
	}

	/// <summary>
	/// Per-frame order: minimap, brake torque, throttle ramp, engine mute, wheel spin, engine
	/// pitch, speed, steering, then motor torque. The speed used for torque is therefore the one
	/// computed in the same frame.
	/// </summary>
	public virtual void Update()
	{
		if (imt2.checkScene == 1)
		{
			// Maps world position to minimap coordinates: x = z × 5.4 − 1494, y = x × −5 + 546.
			// For example, world z 300 gives a marker x of 126, and world x 50 gives a marker y of
			// 296.
			Vector3 localPosition = MiniMapPoint.transform.localPosition;
			localPosition.x = base.transform.position.z * 5.4f - 1494f;
			MiniMapPoint.transform.localPosition = localPosition;
			Vector3 localPosition2 = MiniMapPoint.transform.localPosition;
			localPosition2.y = base.transform.position.x * -5f + 546f;
			MiniMapPoint.transform.localPosition = localPosition2;
			MiniMapPoint.transform.localRotation = Quaternion.Euler(0f, 0f, 0f - base.transform.localEulerAngles.y);
			// Pulses the green channel between 0.5 and 1 at 0.5 per second, so each half-swing
			// takes about one second.
			if (MiniMapPointImg.color.g >= 1f)
			{
				mytimerAni = 1;
			}
			else if (MiniMapPointImg.color.g <= 0.5f)
			{
				mytimerAni = 0;
			}
			if (mytimerAni == 1)
			{
				Color color = MiniMapPointImg.color;
				color.g -= Time.deltaTime * 0.5f;
				MiniMapPointImg.color = color;
			}
			else
			{
				if (mytimerAni == 0)
				{
					Color color = MiniMapPointImg.color;
					color.g += Time.deltaTime * 0.5f;
					MiniMapPointImg.color = color;
				}
			}
		}
		// While braking, torque grows by 40 every frame with no cap. After 10 frames it is 400
		// above the value it had when braking began.
		if (breakon == 1)
		{
			wheelRL.brakeTorque += 40f;
			wheelRR.brakeTorque += 40f;
			wheelFL.brakeTorque += 40f;
			wheelFR.brakeTorque += 40f;
		}
		else
		{
			wheelRL.brakeTorque = brakePower;
			wheelRR.brakeTorque = brakePower;
			wheelFL.brakeTorque = brakePower;
			wheelFR.brakeTorque = brakePower;
		}
		// Full throttle ramps MotorCo up by 0.08 per frame while it is below 0.8, which takes
		// about ten frames.
		if (MotorInputTouch == 1f || MotorInputTouch == -1f)
		{
			if (MotorCo < 0.8f)
			{
				MotorCo += 0.08f;
			}
		}
		// Coasting values skip the ramp and get 0.8 at once, but only in slider positions 3 or 1.
		if (MotorInputTouch == 0.1f || MotorInputTouch == -0.07f)
		{
			if (imt2.slider.value == 3 || imt2.slider.value == 1)
			{
				MotorCo = 0.8f;
			}
		}
		// The engine source is unmuted with the key on only while imt2.carenginAudio is not
		// playing.
		if (imt2.keyswnum == 1 && !imt2.carenginAudio.isPlaying)
		{
			EngAudioAcces.mute = false;
		}
		if (imt2.keyswnum == 0)
		{
			EngAudioAcces.mute = true;
		}
		// Converts rpm to degrees: rpm × 360 / 60 = rpm × 6 per second. At 100 rpm and a 0.02 s
		// frame, that adds 12 degrees.
		spinAngle += wheelRL.rpm * 6f * Time.deltaTime;
		// Model 2's branch is independent, so the chain below still runs for it and also writes
		// the default wheel transforms.
		if (SaveData == 2)
		{
			wheelRLTrans_Bus.localRotation = Quaternion.Euler(spinAngle, 0f, 0f);
			wheelRRTrans_Bus.localRotation = Quaternion.Euler(spinAngle, 0f, 0f);
			wheelFLTrans_Bus.localRotation = Quaternion.AngleAxis(wheelFL.steerAngle, Vector3.up) * Quaternion.Euler(spinAngle, 0f, 0f);
			wheelFRTrans_Bus.localRotation = Quaternion.AngleAxis(wheelFR.steerAngle, Vector3.up) * Quaternion.Euler(spinAngle, 0f, 0f);
		}
		if (SaveData == 3)
		{
			BugattiwheelRLTrans.localRotation = Quaternion.Euler(spinAngle, 0f, 0f);
			BugattiwheelRRTrans.localRotation = Quaternion.Euler(spinAngle, 0f, 0f);
			BugattiwheelFLTrans.localRotation = Quaternion.AngleAxis(wheelFL.steerAngle, Vector3.up) * Quaternion.Euler(spinAngle, 0f, 0f);
			BugattiwheelFRTrans.localRotation = Quaternion.AngleAxis(wheelFR.steerAngle, Vector3.up) * Quaternion.Euler(spinAngle, 0f, 0f);
		}
		else
		{
			if (SaveData == 4)
			{
				SmwheelRLTrans.localRotation = Quaternion.Euler(spinAngle, 0f, 0f);
				SmwheelRRTrans.localRotation = Quaternion.Euler(spinAngle, 0f, 0f);
				SmwheelFLTrans.localRotation = Quaternion.AngleAxis(wheelFL.steerAngle, Vector3.up) * Quaternion.Euler(spinAngle, 0f, 0f);
				SmwheelFRTrans.localRotation = Quaternion.AngleAxis(wheelFR.steerAngle, Vector3.up) * Quaternion.Euler(spinAngle, 0f, 0f);
			}
			else
			{
				if (SaveData == 6)
				{
					New1wheelFLTrans.localRotation = Quaternion.Euler(spinAngle, 0f, 0f);
					New1wheelFRTrans.localRotation = Quaternion.Euler(spinAngle, 0f, 0f);
					New1wheelRLTrans.localRotation = Quaternion.AngleAxis(wheelFL.steerAngle, Vector3.up) * Quaternion.Euler(spinAngle, 0f, 0f);
					New1wheelRRTrans.localRotation = Quaternion.AngleAxis(wheelFR.steerAngle, Vector3.up) * Quaternion.Euler(spinAngle, 0f, 0f);
				}
				else
				{
					if (SaveData == 7)
					{
						New2wheelFLTrans.localRotation = Quaternion.Euler(spinAngle, 0f, 0f);
						New2wheelFRTrans.localRotation = Quaternion.Euler(spinAngle, 0f, 0f);
						New2wheelRLTrans.localRotation = Quaternion.AngleAxis(wheelFL.steerAngle, Vector3.up) * Quaternion.Euler(spinAngle, 0f, 0f);
						New2wheelRRTrans.localRotation = Quaternion.AngleAxis(wheelFR.steerAngle, Vector3.up) * Quaternion.Euler(spinAngle, 0f, 0f);
					}
					else
					{
						if (SaveData == 9)
						{
							K9wheelFLTrans.localRotation = Quaternion.Euler(spinAngle, 0f, 0f);
							K9wheelFRTrans.localRotation = Quaternion.Euler(spinAngle, 0f, 0f);
							K9wheelRLTrans.localRotation = Quaternion.AngleAxis(wheelFL.steerAngle, Vector3.up) * Quaternion.Euler(spinAngle, 0f, 0f);
							K9wheelRRTrans.localRotation = Quaternion.AngleAxis(wheelFR.steerAngle, Vector3.up) * Quaternion.Euler(spinAngle, 0f, 0f);
						}
						else
						{
							if (SaveData == 10)
							{
								FerrariwheelFLTrans.localRotation = Quaternion.Euler(spinAngle, 0f, 0f);
								FerrariwheelFRTrans.localRotation = Quaternion.Euler(spinAngle, 0f, 0f);
								FerrariwheelRLTrans.localRotation = Quaternion.AngleAxis(wheelFL.steerAngle, Vector3.up) * Quaternion.Euler(spinAngle, 0f, 0f);
								FerrariwheelRRTrans.localRotation = Quaternion.AngleAxis(wheelFR.steerAngle, Vector3.up) * Quaternion.Euler(spinAngle, 0f, 0f);
							}
							else
							{
								if (SaveData == 11)
								{
									LaFerrariwheelFLTrans.localRotation = Quaternion.Euler(spinAngle, 0f, 0f);
									LaFerrariwheelFRTrans.localRotation = Quaternion.Euler(spinAngle, 0f, 0f);
									LaFerrariwheelRLTrans.localRotation = Quaternion.AngleAxis(wheelFL.steerAngle, Vector3.up) * Quaternion.Euler(spinAngle, 0f, 0f);
									LaFerrariwheelRRTrans.localRotation = Quaternion.AngleAxis(wheelFR.steerAngle, Vector3.up) * Quaternion.Euler(spinAngle, 0f, 0f);
								}
								else
								{
									if (SaveData == 0)
									{
										AccentwheelRLTrans.localRotation = Quaternion.Euler(spinAngle, 0f, 0f);
										AccentwheelRRTrans.localRotation = Quaternion.Euler(spinAngle, 0f, 0f);
										AccentwheelFLTrans.localRotation = Quaternion.AngleAxis(wheelFL.steerAngle, Vector3.up) * Quaternion.Euler(spinAngle, 0f, 0f);
										AccentwheelFRTrans.localRotation = Quaternion.AngleAxis(wheelFR.steerAngle, Vector3.up) * Quaternion.Euler(spinAngle, 0f, 0f);
									}
									else
									{
										wheelRLTrans.localRotation = Quaternion.Euler(spinAngle, 0f, 0f);
										wheelRRTrans.localRotation = Quaternion.Euler(spinAngle, 0f, 0f);
										wheelFLTrans.localRotation = Quaternion.AngleAxis(wheelFL.steerAngle, Vector3.up) * Quaternion.Euler(spinAngle, 0f, 0f);
										wheelFRTrans.localRotation = Quaternion.AngleAxis(wheelFR.steerAngle, Vector3.up) * Quaternion.Euler(spinAngle, 0f, 0f);
									}
								}
							}
						}
					}
				}
			}
		}
		// Called before the speed fields are refreshed, so the pitch uses the previous frame's
		// speed.
		EngineSound();
		if (SaveData == 4)
		{
			currentSpeedB = Mathf.Abs(3.21716165f * wheelRL.rpm / 60f * 2.2f * 0.7f);
			currentSpeed = (int)Mathf.Round(3.21716165f * wheelRL.rpm / 60f * 2.2f * 0.7f);
			currentSpeed = Mathf.Abs(currentSpeed);
		}
		else
		{
			currentSpeedB = Mathf.Abs(3.21716165f * wheelRL.rpm / 60f * 2.2f);
			currentSpeed = (int)Mathf.Round(3.21716165f * wheelRL.rpm / 60f * 2.2f);
			currentSpeed = Mathf.Abs(currentSpeed);
		}
		// These assignments set the final speed from the rigidbody: velocity magnitude × 3,
		// rounded and made positive. For example, 10 m/s gives 30.
		currentSpeedB = Mathf.Abs(rb.velocity.magnitude * 3f);
		currentSpeed = (int)Mathf.Round(rb.velocity.magnitude * 3f);
		currentSpeed = Mathf.Abs(currentSpeed);
		// At 5 or below, the release speed scales with speed (4 gives 200) and drops to 0 while
		// braking; above 5 it is fixed at 350.
		if (currentSpeedB <= 5f)
		{
			if (breakon == 0)
			{
				imt3.wheelReleasedSpeed = currentSpeedB * 50f;
			}
			else
			{
				if (breakon == 1)
				{
					imt3.wheelReleasedSpeed = 0f;
				}
			}
		}
		else
		{
			imt3.wheelReleasedSpeed = 350f;
		}
		// Scales the steering wheel angle by 6/110, so a wheel angle of 110 steers the front
		// wheels 6 degrees. Passing 4.7 degrees needs a wheel angle of about 86.
		wheelFL.steerAngle = imt3.wheelAngle * 6f / 110f;
		wheelFR.steerAngle = imt3.wheelAngle * 6f / 110f;
		if (Mathf.Abs(wheelFL.steerAngle) > 4.7f && wheelAngleChk == 0)
		{
			wheelAngleChk = 1;
		}
		if (Mathf.Abs(wheelFL.steerAngle) < 1f && wheelAngleChk == 1)
		{
			wheelAngleChk = 0;
			// Delayed by 0.3 s after the steering returns near centre.
			Invoke("WayLightChk2", 0.3f);
		}
		// Models 1 and 2 get torque only inside each gear's speed window: gear 1 up to 20, gear 2
		// up to 30, gear 3 from 20 to 40, gear 4 from 30 to 60, gear 5 from 50 to 120, gear 6
		// unlimited, gear 0 none.
		if (SaveData == 1 || SaveData == 2)
		{
			if (currentSpeed <= 20 && imt6.GearNum == 1)
			{
				wheelRR.motorTorque = maxTorque * MotorInputTouch * MotorCo;
				wheelRL.motorTorque = maxTorque * MotorInputTouch * MotorCo;
				wheelFR.motorTorque = maxTorque * MotorInputTouch * MotorCo;
				wheelFL.motorTorque = maxTorque * MotorInputTouch * MotorCo;
			}
			else
			{
				if (currentSpeed > 20 && imt6.GearNum == 1)
				{
					wheelRR.motorTorque = 0f;
					wheelRL.motorTorque = 0f;
					wheelFR.motorTorque = 0f;
					wheelFL.motorTorque = 0f;
				}
			}
			if (currentSpeed <= 30 && imt6.GearNum == 2)
			{
				wheelRR.motorTorque = maxTorque * MotorInputTouch * MotorCo;
				wheelRL.motorTorque = maxTorque * MotorInputTouch * MotorCo;
				wheelFR.motorTorque = maxTorque * MotorInputTouch * MotorCo;
				wheelFL.motorTorque = maxTorque * MotorInputTouch * MotorCo;
			}
			else
			{
				if (currentSpeed > 30 && imt6.GearNum == 2)
				{
					wheelRR.motorTorque = 0f;
					wheelRL.motorTorque = 0f;
					wheelFR.motorTorque = 0f;
					wheelFL.motorTorque = 0f;
				}
			}
			// Below a window's lower bound, neither branch writes, so the motor torque from the
			// previous frame stays in place. For example, gear 3 at speed 10 keeps the last value.
			if (currentSpeed >= 20 && currentSpeed <= 40 && imt6.GearNum == 3)
			{
				wheelRR.motorTorque = maxTorque * MotorInputTouch * MotorCo;
				wheelRL.motorTorque = maxTorque * MotorInputTouch * MotorCo;
				wheelFR.motorTorque = maxTorque * MotorInputTouch * MotorCo;
				wheelFL.motorTorque = maxTorque * MotorInputTouch * MotorCo;
			}
			else
			{
				if (currentSpeed > 40 && imt6.GearNum == 3)
				{
					wheelRR.motorTorque = 0f;
					wheelRL.motorTorque = 0f;
					wheelFR.motorTorque = 0f;
					wheelFL.motorTorque = 0f;
				}
			}
			if (currentSpeed >= 30 && currentSpeed <= 60 && imt6.GearNum == 4)
			{
				wheelRR.motorTorque = maxTorque * MotorInputTouch * MotorCo;
				wheelRL.motorTorque = maxTorque * MotorInputTouch * MotorCo;
				wheelFR.motorTorque = maxTorque * MotorInputTouch * MotorCo;
				wheelFL.motorTorque = maxTorque * MotorInputTouch * MotorCo;
			}
			else
			{
				if (currentSpeed > 60 && imt6.GearNum == 4)
				{
					wheelRR.motorTorque = 0f;
					wheelRL.motorTorque = 0f;
					wheelFR.motorTorque = 0f;
					wheelFL.motorTorque = 0f;
				}
			}
			if (currentSpeed >= 50 && currentSpeed <= 120 && imt6.GearNum == 5)
			{
				wheelRR.motorTorque = maxTorque * MotorInputTouch * MotorCo;
				wheelRL.motorTorque = maxTorque * MotorInputTouch * MotorCo;
				wheelFR.motorTorque = maxTorque * MotorInputTouch * MotorCo;
				wheelFL.motorTorque = maxTorque * MotorInputTouch * MotorCo;
			}
			else
			{
				if (currentSpeed > 120 && imt6.GearNum == 5)
				{
					wheelRR.motorTorque = 0f;
					wheelRL.motorTorque = 0f;
					wheelFR.motorTorque = 0f;
					wheelFL.motorTorque = 0f;
				}
			}
			if (imt6.GearNum == 6)
			{
				wheelRR.motorTorque = maxTorque * MotorInputTouch * MotorCo;
				wheelRL.motorTorque = maxTorque * MotorInputTouch * MotorCo;
				wheelFR.motorTorque = maxTorque * MotorInputTouch * MotorCo;
				wheelFL.motorTorque = maxTorque * MotorInputTouch * MotorCo;
			}
			if (imt6.GearNum == 0)
			{
				wheelRR.motorTorque = 0f;
				wheelRL.motorTorque = 0f;
				wheelFR.motorTorque = 0f;
				wheelFL.motorTorque = 0f;
			}
		}
		else
		{
			// Every other model is driven on all four wheels with torque = maxTorque ×
			// MotorInputTouch × MotorCo. At full ramp that is 200 × 1 × 0.8 = 160 with the
			// defaults.
			wheelRR.motorTorque = maxTorque * MotorInputTouch * MotorCo;
			wheelRL.motorTorque = maxTorque * MotorInputTouch * MotorCo;
			wheelFR.motorTorque = maxTorque * MotorInputTouch * MotorCo;
			wheelFL.motorTorque = maxTorque * MotorInputTouch * MotorCo;
		}
	}

	/// <summary>
	/// For each wheel collider, casts a ray down along its up axis over radius plus suspension
	/// distance. On a hit, the mesh sits one radius above the hit point; on a miss, it hangs at
	/// full suspension extension below the collider.
	/// </summary>
	public virtual void WheelPosition()
	{
		RaycastHit raycastHit = default(RaycastHit);
		Vector3 wheelPosition = default(Vector3);
		if (Physics.Raycast(wheelFL.transform.position, -wheelFL.transform.up, out raycastHit, wheelFL.radius + wheelFL.suspensionDistance))
		{
			wheelPosition = raycastHit.point + wheelFL.transform.up * wheelFL.radius;
		}
		else
		{
			wheelPosition = wheelFL.transform.position - wheelFL.transform.up * wheelFL.suspensionDistance;
		}
		// Model 2 moves the bus meshes, model 4 the small-car meshes, and every other model the
		// default set.
		if (SaveData == 2)
		{
			wheelFLTrans_Bus.position = wheelPosition;
		}
		else
		{
			if (SaveData == 4)
			{
				SmwheelFLTrans.position = wheelPosition;
			}
			else
			{
				wheelFLTrans.position = wheelPosition;
			}
		}
		if (Physics.Raycast(wheelFR.transform.position, -wheelFR.transform.up, out raycastHit, wheelFR.radius + wheelFR.suspensionDistance))
		{
			wheelPosition = raycastHit.point + wheelFR.transform.up * wheelFR.radius;
		}
		else
		{
			wheelPosition = wheelFR.transform.position - wheelFR.transform.up * wheelFR.suspensionDistance;
		}
		if (SaveData == 2)
		{
			wheelFRTrans_Bus.position = wheelPosition;
		}
		else
		{
			if (SaveData == 4)
			{
				SmwheelFRTrans.position = wheelPosition;
			}
			else
			{
				wheelFRTrans.position = wheelPosition;
			}
		}
		if (Physics.Raycast(wheelRR.transform.position, -wheelRR.transform.up, out raycastHit, wheelRR.radius + wheelRR.suspensionDistance))
		{
			wheelPosition = raycastHit.point + wheelRR.transform.up * wheelRR.radius;
		}
		else
		{
			wheelPosition = wheelRR.transform.position - wheelRR.transform.up * wheelRR.suspensionDistance;
		}
		if (SaveData == 2)
		{
			wheelRRTrans_Bus.position = wheelPosition;
		}
		else
		{
			if (SaveData == 4)
			{
				SmwheelRRTrans.position = wheelPosition;
			}
			else
			{
				wheelRRTrans.position = wheelPosition;
			}
		}
		if (Physics.Raycast(wheelRL.transform.position, -wheelRL.transform.up, out raycastHit, wheelRL.radius + wheelRL.suspensionDistance))
		{
			wheelPosition = raycastHit.point + wheelRL.transform.up * wheelRL.radius;
		}
		else
		{
			wheelPosition = wheelRL.transform.position - wheelRL.transform.up * wheelRL.suspensionDistance;
		}
		if (SaveData == 2)
		{
			wheelRLTrans_Bus.position = wheelPosition;
		}
		else
		{
			if (SaveData == 4)
			{
				SmwheelRLTrans.position = wheelPosition;
			}
			else
			{
				wheelRLTrans.position = wheelPosition;
			}
		}
	}

	/// <summary>
	/// Writes the given stiffness into both rear wheels' forward and sideways curves.
	/// WheelFrictionCurve is a struct, so each curve is copied, changed and assigned back.
	/// </summary>
	public virtual void SetSlip(float currentForwardFriction, float currentSidewayFriction)
	{
		WheelFrictionCurve forwardFriction = wheelRR.forwardFriction;
		forwardFriction.stiffness = currentForwardFriction;
		wheelRR.forwardFriction = forwardFriction;
		WheelFrictionCurve forwardFriction2 = wheelRL.forwardFriction;
		forwardFriction2.stiffness = currentForwardFriction;
		wheelRL.forwardFriction = forwardFriction2;
		WheelFrictionCurve sidewaysFriction = wheelRR.sidewaysFriction;
		sidewaysFriction.stiffness = currentSidewayFriction;
		wheelRR.sidewaysFriction = sidewaysFriction;
		WheelFrictionCurve sidewaysFriction2 = wheelRL.sidewaysFriction;
		sidewaysFriction2.stiffness = currentSidewayFriction;
		wheelRL.sidewaysFriction = sidewaysFriction2;
	}

	/// <summary>
	/// Finds the gear band for currentSpeed and maps the position inside it to a pitch from 1 to 2.
	/// With bounds {20, 40, 60} and speed 30, the gear is 1, min 20, max 40, and the pitch is 10 /
	/// 20 + 1 = 1.5.
	/// </summary>
	public virtual void EngineSound()
	{
		int i = 0;
		// Stops at the first bound above the speed, or at the last index, so speeds beyond every
		// bound stay in the top gear and push the pitch above 2.
		while (i < gearRatio.Length)
		{
			if (gearRatio[i] > currentSpeed || i == gearRatio.Length - 1)
			{
				gear = i;
				break;
			}
			i++;
		}
		float minSpeed = 0f;
		float maxSpeed = 0f;
		// The lowest gear's band starts at 0.
		if (i == 0)
		{
			minSpeed = 0f;
		}
		else
		{
			minSpeed = gearRatio[i - 1];
		}
		maxSpeed = gearRatio[i];
		AudioAcces.pitch = (currentSpeed - minSpeed) / (maxSpeed - minSpeed) + 1f;
	}

	/// <summary>
	/// Casts one ray forward from a point offset sideways from the car. It reports 49 only for an
	/// object tagged "AI" while steering is under 10 in wheel angle, speed is at least 2 and the
	/// brake is off.
	/// </summary>
	public virtual void Sensors()
	{
		pos = base.transform.position;
		pos += base.transform.right * frontSensorSideDistance;
		if (Physics.Raycast(pos, base.transform.forward, out hit, sensorLength) && !(Mathf.Abs(imt3.wheelAngle) >= 10f) && hit.transform.tag == "AI" && currentSpeed >= 2 && breakon == 0)
		{
			Debug.DrawLine(pos, hit.point, Color.white);
			imt2.gamjumwin(49);
		}
	}

	/// <summary>
	/// The crash sound plays only above speed 5 and is never restarted while already playing.
	/// Reporting 48 needs this object tagged "MainCar" and the other tagged "AI".
	/// </summary>
	public virtual void OnCollisionEnter(Collision other)
	{
		if (currentSpeed > 5 && !CarCrash.isPlaying)
		{
			CarCrash.Play();
		}
		if (transform.tag == "MainCar" && other.gameObject.tag == "AI")
		{
			imt2.gamjumwin(48);
		}
	}

	/// <summary>
	/// Acts only when exactly one of the two arrow flags is 1. It calls the matching imt2 switch,
	/// sets that side's check flag, and clears both flags 5 s later through arrowchkfu.
	/// </summary>
	public virtual void WayLightChk2()
	{
		if (imt2.arrowlight1 == 1 && imt2.arrowlight2 == 0)
		{
			imt2.allowlightSW();
			imt2.arrowLChk = 1;
			Invoke("arrowchkfu", 5f);
		}
		if (imt2.arrowlight2 == 1 && imt2.arrowlight1 == 0)
		{
			imt2.allowlightSW2();
			imt2.arrowRChk = 1;
			Invoke("arrowchkfu", 5f);
		}
	}

	/// <summary>
	/// Clears both check flags regardless of which side set them.
	/// </summary>
	public virtual void arrowchkfu()
	{
		imt2.arrowRChk = 0;
		imt2.arrowLChk = 0;
	}

	/// <summary>
	/// Both fields receive the same first AudioSource on this object, so once this runs, the mute
	/// in Update and the pitch in EngineSound act on one source.
	/// </summary>
	public virtual void Main()
	{
		EngAudioAcces = GetComponent<AudioSource>();
		AudioAcces = GetComponent<AudioSource>();
	}
}
