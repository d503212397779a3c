/*
 * Runs a car showroom: on start it restores the saved car and colour from PlayerPrefs, shows only
 * that car, and spins the car on show every frame while nothing touches the screen. The next and
 * previous buttons hide the current car, show its neighbour at the same angle, and set the menus
 * and buttons by index. Cars 1, 2, 3, 6, 7 and 9 get no colour menu, and the OK button for cars 10
 * and 11 depends on stored unlock values. Selecting opens the browse view through the Invoke chain
 * CarSelect, CamFade, CamFade2. Confirming saves index and colour, then CarSok and CarSok2 return
 * to the main menu, and all of these share index, Collorno and the stored camera pose.
 */
using UnityEngine;
using UnityEngine.UI;

public class DemoManager : MonoBehaviour {
	
	public Renderer FerrariMat;
	public Renderer FerrariMat1;
	public Renderer FerrariMat2;

	public Material FerrariRed;
	public Material FerrariWhite;

	/// <summary>
	/// Loaded from the key FreeJuhang1; a value of 1 unlocks car 10 in the same way as GiftData 7.
	/// </summary>
	public int FreeJuhangvar1;


	/// <summary>
	/// Only its distance is set here, per car; the separate mouseorbit reference below is the one
	/// that gets enabled and disabled.
	/// </summary>
	public MouseOrbit MouseOrbit;
	
	public AudioSource ButtonSound;
	public GameObject FirstFade;
	
	public GameObject[] sportsCars;
	/// <summary>
	/// Position in sportsCars of the car on show; every method indexes with it unchecked, so it
	/// must stay within the array.
	/// </summary>
	public int index;
	/// <summary>
	/// changeColor sets this, but CarSelectok overwrites it with Collorno2 before saving, so the
	/// stored colour comes from the body's green channel.
	/// </summary>
	public int Collorno;
	/// <summary>
	/// Palette slot recovered in CarSelectok; it keeps its previous value when no range matches or
	/// the car has no colour menu.
	/// </summary>
	public int Collorno2;
	
	public GameObject maincamera;
	/// <summary>
	/// Camera pose captured in Start; CamFade and CarSok both restore it.
	/// </summary>
	private Quaternion CamRot;
	private Vector3 CamPos;

	public GameObject DriverLicense1;
	public GameObject DriverLicense2;
	public GameObject GameName;


	public GameObject mainmenu;
	public GameObject colormenu;
	public GameObject CarSelectOkBtn;
	public GameObject OpenDoorBtn;
	public GameObject OpenDoorBtnLafe;
	public GameObject SpoilerBtn;
	public GameObject LaferrariSpoilerBtn;
	public GameObject changebutton;
	public GameObject FadeShowAni;
	public GameObject Carok;

	public cameraMoveTest cameramovetest;
	public MouseOrbit mouseorbit;

	public Image[] colorButtons;
	

	/// <summary>
	/// Degrees added each frame by Update; CamFade sets it to 0.05 and CarSok sets it back to 0.
	/// </summary>
	public float rotationSpeed;

	private bool toggle;


	/// <summary>
	/// Rotation of the car being hidden, copied onto the next car so browsing keeps the same
	/// viewing angle.
	/// </summary>
	private Quaternion lastCarRot;
	/// <summary>
	/// Rotation of the car shown at Start; CarSok puts it on whichever car is current.
	/// </summary>
	private Quaternion FirstCarRot;

	private int SaveData;
	private int SaveData2;

	private int FerrariCol;


	/// <summary>
	/// GiftData 7 unlocks car 10 and GiftData2 8 unlocks car 11.
	/// </summary>
	private int GiftData;
	private int GiftData2;
	public float colvalue;


	void Awake() {
		
		// Keeps the device screen from dimming while the showroom runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep; 
		Screen.SetResolution(1280, 720, true);
		
	}
	
	void Start() {
		
		// Cars are hidden first so that only the saved one is visible after the next steps.
		FirstFade.SetActive(true);

		for (int i = 0; i < sportsCars.Length; i++) {

			sportsCars[i].SetActive(false);
		}
		CamPos = maincamera.transform.position;
		CamRot = maincamera.transform.rotation;
		
		
				
		// GetInt returns 0 for a missing key, so a first launch shows car 0 with colorButtons[0],
		// and car 10 starts in its white variant.
		SaveData = PlayerPrefs.GetInt( "carnum");
		SaveData2 = PlayerPrefs.GetInt( "carcolnum");
		
	
		FerrariCol = PlayerPrefs.GetInt("FerrariCol");
		GiftData = PlayerPrefs.GetInt("CarGift");
		GiftData2 = PlayerPrefs.GetInt("CarGift2");
		FreeJuhangvar1 = PlayerPrefs.GetInt("FreeJuhang1");

		
		// The saved car number must be a valid index into sportsCars.
		sportsCars[SaveData].SetActive(true);
		
		// These six cars are never recoloured, here or in changeColor.
		if (SaveData == 1 || SaveData == 2 || SaveData == 3 || SaveData == 6 || SaveData == 7 || SaveData == 9) {
      
        }
        else if(SaveData == 10){
			// The red variant ignores the saved slot: it swaps in FerrariRed on the three
			// renderers and paints body and doors with colorButtons[9].
			if(FerrariCol == 1){
				FerrariMat.material  = FerrariRed;
				FerrariMat1.material = FerrariRed;
				FerrariMat2.material = FerrariRed;
				sportsCars[SaveData].transform.FindChild("body").GetComponent<MeshRenderer>().materials[0].color = colorButtons[9].color;
				sportsCars[SaveData].transform.FindChild("Door_L").GetComponent<MeshRenderer>().materials[0].color = colorButtons[9].color;
				sportsCars[SaveData].transform.FindChild("Door_R").GetComponent<MeshRenderer>().materials[0].color = colorButtons[9].color;
			
			
			}
			else{
				FerrariMat.material  = FerrariWhite;
				FerrariMat1.material = FerrariWhite;
				FerrariMat2.material = FerrariWhite;
				sportsCars[SaveData].transform.FindChild("body").GetComponent<MeshRenderer>().materials[0].color = colorButtons[SaveData2].color;
				sportsCars[SaveData].transform.FindChild("Door_L").GetComponent<MeshRenderer>().materials[0].color = colorButtons[SaveData2].color;
				sportsCars[SaveData].transform.FindChild("Door_R").GetComponent<MeshRenderer>().materials[0].color = colorButtons[SaveData2].color;
			}
		}
		else if (SaveData == 11) {
			
			// Car 11 carries its door colour in material slot 1 of the nested door objects, while
			// body and spoiler use slot 0.
			sportsCars[SaveData].transform.FindChild("body").GetComponent<MeshRenderer> ().materials [0].color 										= colorButtons [SaveData2].color;
			sportsCars[SaveData].transform.FindChild("LaFeDoorL/Door_L").GetComponent<MeshRenderer> ().materials [1].color						= colorButtons [SaveData2].color;
			sportsCars[SaveData].transform.FindChild("LaFeDoorR/Door_R").GetComponent<MeshRenderer> ().materials [1].color						= colorButtons [SaveData2].color;
			sportsCars[SaveData].transform.FindChild("Laferrari_Spoiler").GetComponent<MeshRenderer> ().materials [0].color					= colorButtons [SaveData2].color;


        }
        else{
			sportsCars[SaveData].transform.FindChild("body").GetComponent<MeshRenderer>().materials[0].color = colorButtons[SaveData2].color;
        }

		
		FirstCarRot = sportsCars[SaveData].transform.rotation;
		

		
		
		// Seeds the browse state so that Update, the arrows and savecardata start from the
		// restored car.
		index = SaveData;
		Collorno = SaveData2;
		

		
	}	

	void Update () {
		
		// The car spins only while no finger is on the screen.
		if (Input.touchCount == 0) {
			// Rotation is per frame about this object's up axis, so the speed depends on frame
			// rate: 0.05 per frame at 60 fps gives 3 degrees a second.
			sportsCars[index].transform.Rotate(transform.up * rotationSpeed);

		}

		
	}



	public void showNextCar() {
		
		ButtonSound.Play();
		

		lastCarRot = sportsCars[index].transform.rotation;
		sportsCars[index].SetActive(false);
	
		// Forward wrap: from the last entry, index goes back to 0, and car 0 gets the colour menu
		// and OK button with door and spoiler buttons hidden.
		if (index >= sportsCars.Length-1) {
			
			index = 0;
			sportsCars[index].SetActive(true);
			sportsCars[index].transform.rotation = lastCarRot;
			

			colormenu.SetActive(true);
			CarSelectOkBtn.SetActive(true);

			OpenDoorBtn.SetActive(false);
			SpoilerBtn.SetActive(false);
			LaferrariSpoilerBtn.SetActive(false);
			OpenDoorBtnLafe.SetActive(false);
			


		} 

		else {
		
			index++;
		
			sportsCars[index].SetActive(true);
			sportsCars[index].transform.rotation = lastCarRot;

			// The same per-car button rules appear again in showPreviousCar and CamFade2, so a
			// change to one car's controls must be made in all three.
			if (index == 1 || index == 2 || index == 3 || index == 6 || index == 7 || index == 9) {
				
				colormenu.SetActive(false);
				CarSelectOkBtn.SetActive(true);
				OpenDoorBtn.SetActive(false);
				LaferrariSpoilerBtn.SetActive(false);
	        }
	        else if(index == 10){
				colormenu.SetActive(true);
				SpoilerBtn.SetActive(false);
				LaferrariSpoilerBtn.SetActive(false);

				// Car 10 is selectable only with GiftData 7 or FreeJuhangvar1 1. Browsing to it
				// while it is unlocked stores the variant it shows as FerrariCol, 0 only for white.
				if(GiftData == 7 || FreeJuhangvar1 == 1){
					CarSelectOkBtn.SetActive(true);

						PlayerPrefs.SetInt("FerrariCol", FerrariMat.sharedMaterial == FerrariWhite ? 0 : 1);

				}
				
				else{
					CarSelectOkBtn.SetActive(false);
				}
				
				OpenDoorBtn.SetActive(true);
				OpenDoorBtnLafe.SetActive(false);
				LaferrariSpoilerBtn.SetActive(false);
	        }
	        else if(index == 11){
		        OpenDoorBtnLafe.SetActive(true);
				LaferrariSpoilerBtn.SetActive(true);
				OpenDoorBtn.SetActive(false);			

				if(GiftData2 == 8){
					CarSelectOkBtn.SetActive(true);
				}
				else{
					CarSelectOkBtn.SetActive(false);
				}
			}
			else {
				colormenu.SetActive(true);
				CarSelectOkBtn.SetActive(true);
				OpenDoorBtn.SetActive(false);
				SpoilerBtn.SetActive(false);
				LaferrariSpoilerBtn.SetActive(false);
				
			}

			// Car 2 is viewed from 8 units and all others from 4.5; MouseOrbit still clamps this
			// and shortens it on obstacles.
			if(index == 2){
				MouseOrbit.distance = 8f;
			}
			else{
				MouseOrbit.distance = 4.5f;
			}	
			
			// Only car 3 shows the plain spoiler button.
			if(index == 3){
				SpoilerBtn.SetActive(true);
			}
			else{
				SpoilerBtn.SetActive(false);
			}

		}
		
	}
	
	public void showPreviousCar() {
		
		ButtonSound.Play();
		
		
		lastCarRot = sportsCars[index].transform.rotation;
		
		sportsCars[index].SetActive(false);
		


		// Backward wrap: from index 0, the last entry becomes current.
		if (index <= 0) {
			
			index = sportsCars.Length-1;
			sportsCars[index].SetActive(true);
			sportsCars[index].transform.rotation = lastCarRot;
			
					
			colormenu.SetActive(true);

			if(GiftData == 7 || FreeJuhangvar1 == 1){
				CarSelectOkBtn.SetActive(true);
			}
			else{
				CarSelectOkBtn.SetActive(false);
			}

			if(GiftData2 == 8){
				CarSelectOkBtn.SetActive(true);
			}
			else{
				CarSelectOkBtn.SetActive(false);
			}

			// The last entry receives the door and spoiler buttons that the index-11 branch uses.
			OpenDoorBtnLafe.SetActive(true);
			LaferrariSpoilerBtn.SetActive(true);
	

		} 

		else {
		
			index--;
		
			sportsCars[index].SetActive(true);
			sportsCars[index].transform.rotation = lastCarRot;
			if (index == 1 || index == 2 || index == 3 || index == 6 || index == 7 || index == 9) {
				
				colormenu.SetActive(false);
				CarSelectOkBtn.SetActive(true);
				OpenDoorBtn.SetActive(false);
				LaferrariSpoilerBtn.SetActive(false);
	        }
	        else if(index == 10){
				colormenu.SetActive(true);

				if(GiftData == 7 || FreeJuhangvar1 == 1){
					CarSelectOkBtn.SetActive(true);
						PlayerPrefs.SetInt("FerrariCol", FerrariMat.sharedMaterial == FerrariWhite ? 0 : 1);
				}
				else{
					CarSelectOkBtn.SetActive(false);
				}
				
				OpenDoorBtn.SetActive(true);
				OpenDoorBtnLafe.SetActive(false);
				LaferrariSpoilerBtn.SetActive(false);
	        }
    	    else if(index == 11){
		        colormenu.SetActive(true);
				OpenDoorBtnLafe.SetActive(true);
				OpenDoorBtn.SetActive(false);
				LaferrariSpoilerBtn.SetActive(true);

				if(GiftData2 == 8){
					CarSelectOkBtn.SetActive(true);
				}
				else{
					CarSelectOkBtn.SetActive(false);
				}
            
			}
			else {
				colormenu.SetActive(true);
				CarSelectOkBtn.SetActive(true);
				OpenDoorBtn.SetActive(false);
				OpenDoorBtnLafe.SetActive(false);
				LaferrariSpoilerBtn.SetActive(false);
			}

			if(index == 2){
				MouseOrbit.distance = 8f;
			}
			else{
				MouseOrbit.distance = 4.5f;
			}	

			if(index == 3){
				SpoilerBtn.SetActive(true);
			}
			else{
				SpoilerBtn.SetActive(false);
			}
		}
		
	}
	
	
	/// <summary>
	/// no is a colorButtons slot; index decides which parts of the current car take the colour.
	/// </summary>
	public void changeColor(int no) {
		
		
		ButtonSound.Play();
		
		Collorno = no;


		if (index == 1 || index == 2 || index == 3 || index == 6 || index == 7 || index == 9) {

		}
		else if (index == 10) {

			// Slot 8 selects the red variant, painted with colorButtons[9] rather than [8], and
			// stores FerrariCol 1; any other slot restores white materials and stores 0.
			if (no == 8) {
				FerrariMat.material  = FerrariRed;
				FerrariMat1.material = FerrariRed;
				FerrariMat2.material = FerrariRed;
				sportsCars[index].transform.FindChild("body").GetComponent<MeshRenderer>().materials[0].color = colorButtons[9].color;
				
				sportsCars[index].transform.FindChild("Door_L").GetComponent<MeshRenderer>().materials[0].color = colorButtons[9].color;
				sportsCars[index].transform.FindChild("Door_R").GetComponent<MeshRenderer>().materials[0].color = colorButtons[9].color;
				
				PlayerPrefs.SetInt("FerrariCol", 1);
			}
			else{
				FerrariMat.material  = FerrariWhite;
				FerrariMat1.material = FerrariWhite;
				FerrariMat2.material = FerrariWhite;
				sportsCars[index].transform.FindChild("body").GetComponent<MeshRenderer>().materials[0].color = colorButtons[no].color;
				
				sportsCars[index].transform.FindChild("Door_L").GetComponent<MeshRenderer>().materials[0].color = colorButtons[no].color;
				sportsCars[index].transform.FindChild("Door_R").GetComponent<MeshRenderer>().materials[0].color = colorButtons[no].color;
				
				PlayerPrefs.SetInt("FerrariCol", 0);
			} 
			
		} 
		else if (index == 11) {
			
			// Same part and material-slot layout as car 11 in Start.
			sportsCars[index].transform.FindChild("body").GetComponent<MeshRenderer>().materials[0].color = colorButtons[no].color;
		
			

			sportsCars[index].transform.FindChild("LaFeDoorL/Door_L").GetComponent<MeshRenderer>().materials[1].color = colorButtons[no].color;
			sportsCars[index].transform.FindChild("LaFeDoorR/Door_R").GetComponent<MeshRenderer>().materials[1].color = colorButtons[no].color;

			sportsCars[index].transform.FindChild("Laferrari_Spoiler").GetComponent<MeshRenderer>().materials[0].color = colorButtons[no].color;
		
			
		}


		
		else {
			
			sportsCars[index].transform.FindChild("body").GetComponent<MeshRenderer>().materials[0].color = colorButtons[no].color;
		
		}
		
	}
	
	
	
	public void CarSelect(){
		ButtonSound.Play();
		FadeShowAni.SetActive(true);
		
		// Invoke looks the method up by its name string, so renaming CamFade breaks this call
		// without a compile error.
		Invoke("CamFade", 1.0f);
		
	}
	


	public void YoutubeGo(){
		ButtonSound.Play();
		Application.OpenURL("http://www.youtube.com/playlist?list=PL0000000000000000000000000000000");
		
	}



	public void DriftClassGo(){
		ButtonSound.Play();
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.Velrabex.DriftClass");
		
	}



	

	void CamFade(){

		// Both license objects are turned 90 degrees on Y for the browse view; CarSok2 turns them
		// back to 0.
		DriverLicense1.transform.localRotation = Quaternion.Euler (0.0f, 90.0f, 0.0f);
		DriverLicense2.transform.localRotation = Quaternion.Euler (0.0f, 90.0f, 0.0f);

		// Stops any coroutines on cameramovetest before the camera is put back at the stored pose.
		cameramovetest.StopAllCoroutines();
		maincamera.transform.position = CamPos;
		maincamera.transform.rotation = CamRot;

		// Camera control passes from cameramovetest to mouseorbit; CarSok reverses the swap.
		cameramovetest.enabled = false;
		mouseorbit.enabled = true;

		mainmenu.SetActive(false);
		changebutton.SetActive(true);
		Carok.SetActive(true);
		GameName.SetActive(false);

		Invoke("CamFade2", 1.0f);
		// Starts the idle spin in Update for the browse view.
		rotationSpeed = 0.05f;
	}

	void CamFade2(){

		FadeShowAni.SetActive(false);

		// Applies the same button rules as browsing, so the view matches whatever car Start
		// restored.
		if (index == 1 || index == 2 || index == 3 || index == 6 || index == 7 || index == 9) {
			
			colormenu.SetActive(false);
			CarSelectOkBtn.SetActive(true);
			OpenDoorBtn.SetActive(false);
			LaferrariSpoilerBtn.SetActive(false);
        }
        else if(index == 10){
			colormenu.SetActive(true);

			if(GiftData == 7 || FreeJuhangvar1 == 1){
				CarSelectOkBtn.SetActive(true);
			}
			else{
				CarSelectOkBtn.SetActive(false);
			}
			
			OpenDoorBtn.SetActive(true);
			LaferrariSpoilerBtn.SetActive(false);
        }
	    else if(index == 11){
				OpenDoorBtnLafe.SetActive(true);
				colormenu.SetActive(true);
				LaferrariSpoilerBtn.SetActive(true);

			if(GiftData2 == 8){
				CarSelectOkBtn.SetActive(true);
			}
			else{
				CarSelectOkBtn.SetActive(false);
			}
            
		}
		else {
			
			colormenu.SetActive(true);
			CarSelectOkBtn.SetActive(true);
			OpenDoorBtn.SetActive(false);
			OpenDoorBtnLafe.SetActive(false);
			LaferrariSpoilerBtn.SetActive(false);
		}


		if(index == 2){
			MouseOrbit.distance = 8f;
		}
		else{
			MouseOrbit.distance = 4.5f;


	
	
	
		}	

		if(index == 3){
			SpoilerBtn.SetActive(true);
		}
		else{
			SpoilerBtn.SetActive(false);
		}

	}



	

	
	public void CarSelectok() {
		
		ButtonSound.Play();
	
		if (index == 1 || index == 2 || index == 3  || index == 6 || index == 7 || index == 9) {

		} 
		else {
			// The colour slot is recovered from the body's green channel alone, since
			// changeColor's choice is not carried into the save.
			float green = sportsCars[index].transform.FindChild("body").GetComponent<MeshRenderer>().materials[0].color.g;

			

			// Each range is about 0.001 wide, so only exact palette colours match; for example, a
			// green of 0.8235 gives slot 0. If several ranges matched, the later test would win.
			if(green > 0.823 && green < 0.824){
				Collorno2 = 0;
			}
			if(green > 0.141 && green < 0.142){
				Collorno2 = 1;
			}
			if(green > 0.725 && green < 0.726){
				Collorno2 = 2;
			}
			if(green > 0.392 && green < 0.393){
				Collorno2 = 3;
			}
			if(green > 0.073 && green < 0.074){
				Collorno2 = 4;
			}
			if(green > 0.145 && green < 0.146){
				Collorno2 = 5;
			}
			if(green > 0.615 && green < 0.616){
				Collorno2 = 6;
			}
			if(green > 0.156 && green < 0.157){
				Collorno2 = 7;
			}
			// Slots 8 and 9 need an exact green of 0 or 1.
			if(green == 0){
				Collorno2 = 8;
			}
			if(green == 1){
				Collorno2 = 9;
			}


		}
		
		Collorno = Collorno2;

		FadeShowAni.SetActive(true);
		// The choice is written at once, before the one-second fade finishes.
		savecardata();
		Invoke ("CarSok", 1.0f);

		// Hiding every browse control at once keeps the buttons from being pressed again during
		// the fade.
		colormenu.SetActive(false);
		CarSelectOkBtn.SetActive(false);
		OpenDoorBtn.SetActive(false);
		OpenDoorBtnLafe.SetActive(false);
		SpoilerBtn.SetActive(false);
		LaferrariSpoilerBtn.SetActive(false);
	}
	
	
	
	
	void CarSok(){
	
		maincamera.transform.position = CamPos;
		maincamera.transform.rotation = CamRot;
		// Returns the car to the rotation taken in Start, undoing the spin from browsing.
		sportsCars[index].transform.rotation = FirstCarRot;
		
		mouseorbit.enabled = false;
		cameramovetest.enabled = true;
		mainmenu.SetActive(true);
		GameName.SetActive(true);
		
		changebutton.SetActive(false);
		Carok.SetActive(false);
		
		Invoke ("CarSok2", 1.0f);
		// Stops the spin in Update while the main menu is shown.
		rotationSpeed = 0f;

		SpoilerBtn.SetActive(false);
		LaferrariSpoilerBtn.SetActive(false);

	}
	
	void CarSok2(){
		DriverLicense1.transform.localRotation = Quaternion.Euler (0.0f, 0.0f, 0.0f);
		DriverLicense2.transform.localRotation = Quaternion.Euler (0.0f, 0.0f, 0.0f);

		FadeShowAni.SetActive(false);
	}
	
	

	public void savecardata(){

		// Start reads these two keys back on the next launch.
		PlayerPrefs.SetInt("carnum", index);
		PlayerPrefs.SetInt("carcolnum", Collorno);
		
		
	}
	
}
