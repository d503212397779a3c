/*
 * Drives a four-wheel WheelCollider car from touch input. On-screen button callbacks (accelenter,
 * accelexit, brakeenter, brakeexit) set MotorInputTouch and brakePower, and Update turns these
 * into rear-wheel motor and brake torque every frame. A touch steering wheel is tracked in Update
 * and drawn in OnGUI. Its angle direksiyonEgim steers the front wheels and eases back to zero once
 * the finger lifts. Update also spins and places the wheel meshes through WheelPosition. imt2 must
 * be assigned, for example by Main, before the brake callbacks run.
 */
using UnityEngine;

[System.Serializable]
public class CarControleScriptAndroid2 : MonoBehaviour 
{

public float lowestSteerAtSpeed = 50;
public float lowSpeedSteerAngel = 10;
public float highSpeedSteerAngel = 1; 
public float decellarationSpeed = 200;
public float maxTorque = 30;
private Direksiyon direksiyon;
[HideInInspector]
public float currentSpeed = 150;
public float topSpeed = 150;
public float maxReverseSpeed = 50;
public WheelCollider wheelFL;
public WheelCollider wheelFR;
public WheelCollider wheelRL;
public WheelCollider wheelRR;
public Transform wheelFLTrans;
public Transform wheelFRTrans;
public Transform wheelRLTrans;
public Transform wheelRRTrans;
public GameObject backLightObject1;
public Light brakelight1;
public GameObject backLightObject2;
public Light brakelight2;
public Material idleLightMaterial;
public Material brakeLightMaterial;
public Material reverseLightMaterial;
bool braked;
public float maxBrakeTorque=100;
float mySidewayFriction;
float myForwardFriction;
float slipSidewayFriction;
float slipForwardFriction;
public Texture2D speedOMeterDial;
public Texture2D speedOMeterPointer;
public int[] gearRatio;
public int gear;
public GameObject spark;
public GUITexture gasButton;
public GUITexture brakeButton;
public float MotorInputTouch=0;
public int MotorSwitch=0;
public float brakePower=0;
public float spinAngle;
public int gearRwork=0;
public GearSwich imt2;
//direksiyon
public float maksimumDonusAcisi = 450f;
public float direksiyonEbat = 300f;
public Vector2 deltaPivot = Vector2.zero;
public float direksiyonDuzelmeHizi = 200f;
public Texture2D direksiyonTexture;

/// <summary>
/// Steering-wheel angle in degrees. It is negative when the wheel is turned clockwise and is
/// clamped to ±maksimumDonusAcisi.
/// </summary>
private float direksiyonEgim;
private bool direksiyonTutuluyor;
private Rect direksiyonKonum;
private Vector2 direksiyonMerkez;
private float direksiyonEskiEgim;
/// <summary>
/// Id of the finger holding the wheel. It stays -1 until a touch starts inside the wheel rect.
/// </summary>
private int parmakId = -1;

// Use this for initialization
public virtual void Start () 
{
// Moves the rigidbody's centre of mass 0.7 units down and 0.2 units forward from where the physics
// engine placed it.
GetComponent<Rigidbody>().centerOfMass= GetComponent<Rigidbody>().centerOfMass+ new Vector3(0,-0.7f,.2f);
SetValues();
direksiyonTutuluyor = false;

// This rect is in GUI space, where y grows downward. Its right edge sits 950 px left of the
// screen's right edge and its bottom 15 px above the screen's bottom.
direksiyonKonum = new Rect(Screen.width - direksiyonEbat-950, Screen.height - direksiyonEbat-15, direksiyonEbat, direksiyonEbat); 
// The centre is flipped into screen space, where y grows upward, because touch positions use that
// space. For example, with Screen.height 1080 and size 300 the rect y is 765 and the centre y is
// 1080-765-150 = 165.
direksiyonMerkez = new Vector2(direksiyonKonum.x + direksiyonKonum.width * 0.5f, Screen.height - direksiyonKonum.y - direksiyonKonum.height * 0.5f); 
direksiyonEgim = 0;
}
public virtual float EgimiAl() { 
       return direksiyonEgim;
	
}

public virtual void SetValues()
{
// Saves the rear-right stiffness as the normal grip. The slip values below are fixed alternatives
// for SetSlip.
myForwardFriction = wheelRR.forwardFriction.stiffness;
mySidewayFriction = wheelRR.sidewaysFriction.stiffness;
slipForwardFriction = 0.04f;
slipSidewayFriction = 0.08f;
}
public virtual void FixedUpdate()
{
}
public virtual void Controle()
{
// Converts rpm to km/h, using 6 as an approximation of 2π. For example, radius 0.4 and 500 rpm
// give 6*0.4*500*60/1000 = 72.
currentSpeed = 6 * wheelRL.radius * wheelRL.rpm * 60 / 1000;
	currentSpeed=Mathf.Round(currentSpeed);
  // Drive torque applies only inside the band between -maxReverseSpeed and topSpeed and while
  // braked is false.
  if(currentSpeed < topSpeed && currentSpeed > -maxReverseSpeed && !braked)
  {
  wheelRR.motorTorque = maxTorque *Input.GetAxis("Vertical");
  wheelRL.motorTorque = maxTorque * Input.GetAxis("Vertical");
  }
  else
  {
  wheelRR.motorTorque = 0;
  wheelRL.motorTorque = 0;
  }
  
  // Without vertical input, the rear wheels get decellarationSpeed as brake torque so the car
  // coasts to a stop.
  if(!Input.GetButton("Vertical"))
  {
  wheelRR.brakeTorque = decellarationSpeed;
  wheelRL.brakeTorque = decellarationSpeed;
  }
  else
  {
  wheelRR.brakeTorque = 0;
  wheelRL.brakeTorque = 0;
  }
  
  // Lerp clamps its factor to 1, so at or above lowestSteerAtSpeed m/s the angle equals
  // highSpeedSteerAngel.
  float speedFactor = GetComponent<Rigidbody>().velocity.magnitude / lowestSteerAtSpeed;
  float currentSteerAngel = Mathf.Lerp(lowSpeedSteerAngel , highSpeedSteerAngel , speedFactor);
  
  currentSteerAngel *=Input.GetAxis("Horizontal");
   
  wheelFL.steerAngle =currentSteerAngel;
  wheelFR.steerAngle=currentSteerAngel;
  wheelFL.steerAngle =30* Input.GetAxis("Horizontal");
  wheelFR.steerAngle =30* Input.GetAxis("Horizontal");
}
public  virtual void accelenter()
{

	


	// gearRwork 0 gives full forward throttle and 1 gives full reverse. Any other value leaves
	// MotorInputTouch unchanged.
	if (gearRwork==0) MotorInputTouch = 1;
  	else if (gearRwork==1) MotorInputTouch=-1;
  
}
public  virtual void accelexit()
{ 
	// Releasing the gas button keeps 0.3 of the throttle in the current direction instead of zero.
	if (gearRwork==0) MotorInputTouch =0.3f;
	else if (gearRwork==1) 
  		MotorInputTouch=-0.3f;
		
   
}
public  virtual void brakeenter(){
 brakePower = 200;
	// Brake lights turn on only when imt2.keyswnum is 1, but brakeexit restores the idle lights
	// every time.
	if (imt2.keyswnum == 1) {
		
	backLightObject1.GetComponent<Renderer>().material = brakeLightMaterial;
         brakelight1.enabled= true;
		backLightObject2.GetComponent<Renderer>().material = brakeLightMaterial;
         brakelight2.enabled= true;
		}
}
public  virtual void brakeexit(){ 
		brakePower = 0;
		imt2.updategear();
         backLightObject1.GetComponent<Renderer>().material = idleLightMaterial;
         brakelight1.enabled= false;
		backLightObject2.GetComponent<Renderer>().material = idleLightMaterial;
         brakelight2.enabled= false;
		}
public virtual void Update ()
{
// Throttle is scaled by 0.8. For example, maxTorque 30 at full input gives 24.
wheelRR.motorTorque= maxTorque * MotorInputTouch*0.8f;
wheelRL.motorTorque= maxTorque * MotorInputTouch*0.8f;
wheelRL.brakeTorque = brakePower;
wheelRR.brakeTorque = brakePower;

// Maps steering-wheel degrees to the wheel angle through *6/80 and a sign flip. At +450 the front
// wheels get -33.75°.
wheelFL.steerAngle = -(EgimiAl() * 6 / 80);
wheelFR.steerAngle = -(EgimiAl() * 6 / 80);

// rpm*6 equals degrees per second, since 360/60 = 6, so spinAngle gains this frame's rotation.
spinAngle += wheelRL.rpm * 6* Time.deltaTime;
wheelRLTrans.localRotation = Quaternion.Euler(spinAngle,0,0);
wheelRRTrans.localRotation = Quaternion.Euler(spinAngle,0,0);

// Front meshes are first yawed by the steer angle, then rolled by spinAngle.
wheelFLTrans.localRotation = Quaternion.AngleAxis(wheelFL.steerAngle,Vector3.up)* Quaternion.Euler(spinAngle,0,0);
wheelFRTrans.localRotation = Quaternion.AngleAxis(wheelFR.steerAngle,Vector3.up)* Quaternion.Euler(spinAngle,0,0);



WheelPosition();

//direksiyon
if (direksiyonTutuluyor)
{
	Vector2 parmakKonum = new Vector2();
	// Reads only the finger that grabbed the wheel. If that finger is absent, parmakKonum stays at
	// (0,0).
	foreach (Touch touch in Input.touches)
	{
		if (touch.fingerId == parmakId)
		{
			parmakKonum = touch.position;
			if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
				direksiyonTutuluyor = false;
		}
	}
	// Vector2.Angle is unsigned (0–180), so the x test below decides the turning side. The change
	// is measured against the previous frame's angle.
	float parmakAci = Vector2.Angle(Vector2.up, parmakKonum - direksiyonMerkez);
	// Touches within 20 px of the centre are ignored because the angle swings wildly near the
	// pivot.
	if (Vector2.Distance(parmakKonum, direksiyonMerkez) > 20)
	{
		if (parmakKonum.x > direksiyonMerkez.x)
			direksiyonEgim -= parmakAci - direksiyonEskiEgim;
		else
			direksiyonEgim += parmakAci - direksiyonEskiEgim;
	}
	if (direksiyonEgim > maksimumDonusAcisi)
		direksiyonEgim = maksimumDonusAcisi;
	else if (direksiyonEgim < -maksimumDonusAcisi)
		direksiyonEgim = -maksimumDonusAcisi;
	// The angle is stored even inside the dead zone, so the next frame compares against it.
	direksiyonEskiEgim = parmakAci;
}
else
{
	foreach (Touch touch in Input.touches)
	{
		// The touch y is flipped into GUI space so it can be tested against the GUI-space rect.
		if (touch.phase == TouchPhase.Began && direksiyonKonum.Contains(new Vector2(touch.position.x, Screen.height - touch.position.y)))
		{
			direksiyonTutuluyor = true;
			direksiyonEskiEgim = Vector2.Angle(Vector2.up, touch.position - direksiyonMerkez);
			parmakId = touch.fingerId;
		}
	}
	if (!Mathf.Approximately(0, direksiyonEgim))
	{
		// The wheel returns at direksiyonDuzelmeHizi degrees per second, for example 200*0.02 = 4
		// per frame. When the step exceeds the remaining angle it snaps to 0 rather than
		// overshooting.
		float azalmaMiktari = direksiyonDuzelmeHizi * Time.deltaTime;
		if (Mathf.Abs(azalmaMiktari) > Mathf.Abs(direksiyonEgim))
			direksiyonEgim = 0;
		else if (direksiyonEgim > 0)
			direksiyonEgim -= azalmaMiktari;
		else
			direksiyonEgim += azalmaMiktari;
	}
}

}

public virtual void BackLight()
{
if(currentSpeed>0 && Input.GetAxis("Vertical")<0 && !braked)
return;
if(currentSpeed<0 && Input.GetAxis("Vertical")>0 && !braked)
return;
if(currentSpeed<0 && Input.GetAxis("Vertical")<0 && !braked)
return;
}

public virtual void WheelPosition()
{
	// For each wheel, a ray is cast down over radius+suspensionDistance. On a hit the mesh centre
	// sits one radius above the hit point; otherwise it hangs at full suspension extension.
	RaycastHit hit = new RaycastHit();
		Vector3 lp = Vector3.zero;

//FL
if(Physics.Raycast(wheelFL.transform.position, -wheelFL.transform.up
,  out hit, wheelFL.radius + wheelFL.suspensionDistance))
	lp = hit.point + wheelFL.transform.up*wheelFL.radius;
else
	lp = wheelFL.transform.position - wheelFL.transform.up*wheelFL.suspensionDistance;
wheelFLTrans.position = lp;

//FR
if(Physics.Raycast(wheelFR.transform.position, -wheelFR.transform.up
,  out hit, wheelFR.radius + wheelFR.suspensionDistance))
	lp = hit.point + wheelFR.transform.up*wheelFR.radius;
else
	lp = wheelFR.transform.position - wheelFR.transform.up*wheelFR.suspensionDistance;
wheelFRTrans.position = lp;

//RR
if(Physics.Raycast(wheelRR.transform.position, -wheelRR.transform.up
,  out hit, wheelRR.radius + wheelRR.suspensionDistance))
	lp = hit.point + wheelRR.transform.up*wheelRR.radius;
else
	lp = wheelRR.transform.position - wheelRR.transform.up*wheelRR.suspensionDistance;
wheelRRTrans.position = lp;

//RL
if(Physics.Raycast(wheelRL.transform.position, -wheelRL.transform.up
,  out hit, wheelRL.radius + wheelRL.suspensionDistance))
	lp = hit.point + wheelRL.transform.up*wheelRL.radius;
else
	lp = wheelRL.transform.position - wheelRL.transform.up*wheelRL.suspensionDistance;
wheelRLTrans.position = lp;
	
}

public virtual void SetSlip(float currentForwardFriction, float currentSidewayFriction)
{
// WheelFrictionCurve is a struct, so each curve is copied, edited and assigned back. Only the rear
// wheels change.
WheelFrictionCurve rrForward = wheelRR.forwardFriction;
rrForward.stiffness =currentForwardFriction ;
wheelRR.forwardFriction =rrForward;

WheelFrictionCurve rlForward = wheelRL.forwardFriction;
rlForward.stiffness =currentForwardFriction ;
wheelRL.forwardFriction =rlForward;

WheelFrictionCurve rrSideways = wheelRR.sidewaysFriction;
rrSideways.stiffness =currentSidewayFriction ;
wheelRR.sidewaysFriction =rrSideways;

WheelFrictionCurve rlSideways = wheelRL.sidewaysFriction;
rlSideways.stiffness =currentSidewayFriction ;
wheelRL.sidewaysFriction =rlSideways;
}

public virtual void EngineSound()
{
int i = 0;
for(;i<gearRatio.Length;i++)
  {
   // gearRatio must be ascending; the first entry above the speed picks the gear, the last one
   // at or above its top.
   if(gearRatio[i]>currentSpeed || i==gearRatio.Length-1)
   {
   gear=i;
   break;
   }
  }
  
 // For example, with gearRatio {40,80,150} at speed 60 the loop picks gear 1, so minSpeed is 40
 // and maxSpeed is 80.
 float minSpeed = 0;
 float maxSpeed = 0;
 if(i==0)
 minSpeed=0;
 else
  minSpeed=gearRatio[i-1];
  
 maxSpeed = gearRatio[i];
 
 // Pitch runs from 1 at the bottom of a gear to 2 at its top, so 60 in the example gives 1.5.
 // Speeds past the last entry give more than 2, and equal adjacent entries make the divisor zero.
 float enginePitch = ((currentSpeed - minSpeed )/ (maxSpeed -minSpeed)) +1 ;
 
 GetComponent<AudioSource>().pitch = enginePitch;
}



//direksiyon
public virtual void OnGUI() { 
// Grafigi pivota gore donderiyoruz 
        var eskiMatrix = GUI.matrix; 
        // Negating the angle makes a negative (clockwise) direksiyonEgim draw clockwise.
        // GUI.matrix is restored afterward so later GUI drawing is not rotated.
        GUIUtility.RotateAroundPivot(-direksiyonEgim,direksiyonKonum.center + deltaPivot);
        GUI.DrawTexture(direksiyonKonum, direksiyonTexture);
        GUI.matrix = eskiMatrix;
    }
public virtual void Main(){
// Finds the first active GearSwich in the scene for the gear and brake-light calls.
imt2 = (GearSwich)FindObjectOfType(typeof(GearSwich));
}
}
