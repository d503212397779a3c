using UnityEngine;

[System.Serializable]
public class Direksiyon : MonoBehaviour {
	// Deðiþkenler
    public float maksimumDonusAcisi = 500f;    // Maksimum EgimiAl() açýsý
    public float direksiyonEbat = 256f;         // Direksiyonun geniþliði
    public Vector2 deltaPivot = Vector2.zero;  // Pivot düzeltmesi

    public float direksiyonDuzelmeHizi = 200f; // Düzelme hýzý

    public Texture2D direksiyonTexture;         // Direksiyonun texture'ý
    private float direksiyonEgim;
    private bool direksiyonTutuluyor;           // Ekranýn herhangi bir yerine týklandýðýnda sadece direksiyonun okadar döndürülmesi için
    private Rect direksiyonKonum;               // Direksiyonun çerçevesi
    private Vector2 direksiyonMerkez;           // Direksiyonun merkezi
	private float direksiyonEskiEgim; 
	
	/// <summary>
	/// The centre is kept in bottom-left screen coordinates to compare with Input.mousePosition.
	/// </summary>
	public virtual void Start () { 
// Baþlangýçta direksiyon tutulmuyor 
        direksiyonTutuluyor = false; 
        // Direksiyonun çerçevesi, bizim belirlediðimiz bir kare 
        direksiyonKonum = new Rect(Screen.width - direksiyonEbat-900, Screen.height - direksiyonEbat-10, direksiyonEbat, direksiyonEbat); 
// Pivot karenin ortasýnda olmasýný istiyoruz 
        direksiyonMerkez = new Vector2(direksiyonKonum.x + direksiyonKonum.width * 0.5f, Screen.height - direksiyonKonum.y - direksiyonKonum.height * 0.5f); 
        direksiyonEgim = 0;
    }
	public virtual float EgimiAl() { 
        return direksiyonEgim; 
    }

    /// <summary>
    /// Release is checked after the frame's rotation is applied, so the last drag still counts.
    /// </summary>
    public virtual void Update () {
	 print (direksiyonEgim);
        // Ekranl mý dokuyoruz?
        if (direksiyonTutuluyor)
        { 
// Direksiyon hareket etsin 
            var inputPosition = new Vector2();
            // Fare pozisyonu 
            inputPosition = Input.mousePosition;
            // Pivottaki fare pozisyonu 
            var fareYonu = inputPosition - direksiyonMerkez;
            // The angle is unsigned, so the side of the centre decides the sign; e.g. moving from
            // straight up (0) to the right (90) lowers the tilt by 90, a clockwise turn.
            var iki_vektor_arasindaki_aci = Vector2.Angle(Vector2.up, fareYonu);
            
            // Pivota çok yakýn deðilse 
            if (!(Vector2.Distance(inputPosition, direksiyonMerkez) <= 20) ) {
                // Saat yönünde mi döndürülmeye çalýþýlýyor saat yönünün tersinde mi ?
                if (inputPosition.x > direksiyonMerkez.x)
                    //Saat yönünde 
                    direksiyonEgim -= iki_vektor_arasindaki_aci - direksiyonEskiEgim; 
                else 
                    //Saat yönünün tersinde 
                    direksiyonEgim += iki_vektor_arasindaki_aci - direksiyonEskiEgim; 
            } 
//Maksimum açýyý geçiyormu 
            if (direksiyonEgim > maksimumDonusAcisi) 
                direksiyonEgim = maksimumDonusAcisi; 
            else if (direksiyonEgim < -maksimumDonusAcisi) 
                direksiyonEgim = -maksimumDonusAcisi; 
            // Only the change since the last frame is added, and the angle is also stored inside
            // the 20-pixel dead zone, so leaving it does not make the wheel jump.
            direksiyonEskiEgim = iki_vektor_arasindaki_aci;
            //Mouse elimizden çekilirse artýk tutmayý býrakýyor 
            if (Input.GetMouseButtonUp(0)) 
                direksiyonTutuluyor = false; 
        }
		// Ekranda týklanma var mý? 
        else { 
            // Týklama olur ve direksiyonun çerçevesinin içine týklanýrsa direksiyon tutuluyor.
            if (Input.GetMouseButtonDown(0)) {
                // Mouse y is flipped into GUI space (top-left origin) to test against the rect.
                if (direksiyonKonum.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y))) {
                    direksiyonTutuluyor = true;
                    // The angle at the moment of clicking is taken as the start, so grabbing does
                    // not turn the wheel.
                    direksiyonEskiEgim = Vector2.Angle(Vector2.up, Input.mousePosition - (Vector3) direksiyonMerkez);
                }
            }
            // Durburulmaya çalýþýlýyor
            if (!Mathf.Approximately(direksiyonEgim, 0)) { 
                var olusanEgimiAzaltmaMiktari = direksiyonDuzelmeHizi * Time.deltaTime;
                // This snaps the tilt to zero when a step would overshoot; e.g. a step of 200 *
                // 0.02 = 4 against a tilt of 3.
                if (Mathf.Abs(olusanEgimiAzaltmaMiktari) > Mathf.Abs(direksiyonEgim)) 
                    direksiyonEgim = 0; 
                else if (direksiyonEgim > 0) 
                    direksiyonEgim -= olusanEgimiAzaltmaMiktari; 
                else 
                    direksiyonEgim += olusanEgimiAzaltmaMiktari;
            }
        }
    }
//Ekranda gösterilmesi
    public virtual void OnGUI() { 
// Grafigi pivota gore donderiyoruz 
        var eskiMatrix = GUI.matrix; 
        // The texture is drawn rotated by the negated tilt, so positive tilt appears
        // counter-clockwise, and the matrix is restored afterwards.
        GUIUtility.RotateAroundPivot(-direksiyonEgim,direksiyonKonum.center + deltaPivot);
        GUI.DrawTexture(direksiyonKonum, direksiyonTexture);
        GUI.matrix = eskiMatrix;
    }public virtual void Main(){
	
	}
} 
