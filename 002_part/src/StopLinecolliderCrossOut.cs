/*
 * Checks a path recorded in imt4 against this instance's InColl, OutColl and stop-line settings.
 * On entry, a valid InColl (11–14, 21–23, 31–34, 41–43) is stored in GvarIn when its stop-line
 * values match. A nonzero OutColl is then checked against GvarIn, and codes 1–4 test indicator
 * use. On exit, a mismatched stop line calls Gamjum(47) if breakon is 0 and the slider is at 3.
 */
using UnityEngine;

[System.Serializable]
public class StopLinecolliderCrossOut : MonoBehaviour {
	public SceneJuhang imt4;
	public GearSwich imt3;
	
	public int InColl;
	public int OutColl;
	
	public float StopLineY;
	public float StopLineX;

	void OnTriggerExit (Collider other) {
		if(InCollision())
			if(StopLineChkE())
				if(imt3.breakon == 0)
					if(imt3.slider.value == 3) imt4.Gamjum(47);
	}
	
	void OnTriggerEnter (Collider other) {
		imt4.CRvarOut = 0;
		if(InCollision())
		{
			// Example: InColl 11 with StopLineY 0.415 passes, so GvarIn becomes 11. With 0.3
			// instead, Gamjum(1) is called and GvarIn keeps its earlier value.
			if(StopLineChk())
			{
				imt4.GvarIn = InColl;
			}
			else if(StopLineChkE())
				imt4.Gamjum(1);
		}
		
		// Each OutColl block accepts only certain GvarIn values and calls Gamjum(5) otherwise.
		// Example: GvarIn 11 then OutColl 21 sets GvarOut to 21, while OutColl 31 calls Gamjum(5).
		// Since GvarIn was just updated, an instance with both codes compares against its own
		// InColl.
		if(OutColl == 11)
			{
				if(imt4.GvarIn == 32 && OutColl == 11 || imt4.GvarIn == 41 && OutColl == 11)
				{
					imt4.GvarOut = OutColl;
				}
				else
					imt4.Gamjum(5);
					
			}
			
		
		if(imt4.GvarIn == 33 && OutColl == 12)
			
			imt4.GvarOut = OutColl;
		else if(OutColl == 12)
			imt4.Gamjum(5);
		
		
		if(imt4.GvarIn == 23 && OutColl == 13)
	
		{
			imt4.GvarOut = OutColl;
		}
		else if(OutColl == 13)
			imt4.Gamjum(5);
		
		if(imt4.GvarIn == 11 && OutColl == 21 || imt4.GvarIn == 41 && OutColl == 21)
		{
			imt4.GvarOut = OutColl;
			}
		else if(OutColl == 21)
			imt4.Gamjum(5);
		
		if(imt4.GvarIn == 42 && OutColl == 22) imt4.GvarOut = OutColl;
		else if(OutColl == 22)
			imt4.Gamjum(5);
		
		if(imt4.GvarIn == 34 && OutColl == 23)
		{
			imt4.GvarOut = OutColl;
		}
		else if(OutColl == 23)
			imt4.Gamjum(5);
		
		if(imt4.GvarIn == 12 && OutColl == 31 || imt4.GvarIn == 21 && OutColl == 31)
		{
			imt4.GvarOut = OutColl;
		}
		else if(OutColl == 31)
			imt4.Gamjum(5);
			
		if(imt4.GvarIn == 13 && OutColl == 32) imt4.GvarOut = OutColl;
		else if(OutColl == 32)
			imt4.Gamjum(5);
			
		if(imt4.GvarIn == 43 && OutColl == 33)
		{
			imt4.GvarOut = OutColl;
		}
		else if(OutColl == 33)
			imt4.Gamjum(5);
			
		if(imt4.GvarIn == 21 && OutColl == 41 || imt4.GvarIn == 31 && OutColl == 41)
		{
			imt4.GvarOut = OutColl;
		}
		else if(OutColl == 41)
			imt4.Gamjum(5);
			
		
		if(imt4.GvarIn == 22 && OutColl == 42) imt4.GvarOut = OutColl;
		else if(OutColl == 42)
			imt4.Gamjum(5);
			
		if(imt4.GvarIn == 14 && OutColl == 43)
			 {
				imt4.GvarOut = OutColl;
			 }
		else if(OutColl == 43)
			imt4.Gamjum(5);
		
		
		// InColl 1–4 with StopLineX left at 0 calls Gamjum(12) on every entry.
		if(InColl == 1 || InColl == 2 || InColl == 3 || InColl == 4)
			if(StopLineX == 0) imt4.Gamjum(12);	
			
		
	// For these pairs the left light is required unless arrowLChk is 1. The flags are read now, so
	// WayLightChk still calls Gamjum(29) 0.3 s later even if the light was switched on meanwhile.
	if(InColl == 2 && imt4.GvarIn == 11 || 
		InColl == 3 && imt4.GvarIn == 21 || 
		InColl == 4 && imt4.GvarIn == 31 || 
		InColl == 1 && imt4.GvarIn == 41
	) if(imt3.arrowlight1 == 0)  if(imt3.arrowLChk != 1) Invoke("WayLightChk", 0.3f);
	
	// Same rule for the right light, using arrowlight2 and arrowRChk.
	if(InColl == 2 && imt4.GvarIn == 34 || 
		InColl == 3 && imt4.GvarIn == 43 || 
		InColl == 4 && imt4.GvarIn == 14 || 
		InColl == 1 && imt4.GvarIn == 23
	) if(imt3.arrowlight2 == 0) if(imt3.arrowRChk != 1) Invoke("WayLightChk", 0.3f);
		
	}
	
	void WayLightChk(){
		imt4.Gamjum(29);
	}
	
	void WayLightChk2(){
		if(imt3.arrowlight1 == 1 && imt3.arrowlight2 == 0) imt3.allowlightSW();
		if(imt3.arrowlight2 == 1 && imt3.arrowlight1 == 0) imt3.allowlightSW2();
	}
	
	bool StopLineChk () {
		bool chk = true;
		if(InColl == 11 || InColl == 31) if(StopLineY != .415f) chk = false;
		if(InColl == 12 || InColl == 32) if(StopLineY != .21f) chk = false;
		if(InColl == 13 || InColl == 33) if(StopLineY != .21f) chk = false;
		if(InColl == 14 || InColl == 34) if(StopLineX != .5) chk = false;
		if(InColl == 21 || InColl == 41) if(StopLineY != .345f) chk = false;
		if(InColl == 22 || InColl == 42) if(StopLineY != .345f) chk = false;
		if(InColl == 23 || InColl == 43) if(StopLineX != .5) chk = false;
		return chk;
	}
	
	bool StopLineChkE () {
		bool chk = false;
		if(InColl == 11 || InColl == 31) if(StopLineY != .415f) chk = true;
		if(InColl == 12 || InColl == 32) if(StopLineY != .21f) chk = true;
		if(InColl == 13 || InColl == 33) if(StopLineY != .21f) chk = true;
		// For X-checked codes only a StopLineX of 0 counts as wrong. A value that is neither 0 nor
		// 0.5 makes both checks false, so it neither records GvarIn nor calls Gamjum.
		if(InColl == 14 || InColl == 34) if(StopLineX == 0) chk = true;
		if(InColl == 21 || InColl == 41) if(StopLineY != .345f) chk = true;
		if(InColl == 22 || InColl == 42) if(StopLineY != .345f) chk = true;
		if(InColl == 23 || InColl == 43) if(StopLineX == 0) chk = true;
		return chk;
	}
	
	bool InCollision () {
		if(InColl == 11 || InColl == 12 || InColl == 13 || InColl == 14) return true;
		if(InColl == 21 || InColl == 22 || InColl == 23) return true;
		if(InColl == 31 || InColl == 32 || InColl == 33 || InColl == 34) return true;
		if(InColl == 41 || InColl == 42 || InColl == 43) return true;
		return false;
	}
}
