using UnityEngine;
 

[System.Serializable]
public class DireksiyonAndroid : MonoBehaviour {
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
    /// -1 until a finger grabs the wheel.
    /// </summary>
    private int parmakId = -1;

    // Baþlangýç fonksiyonu
    public virtual void Start() {
        // Baþlangýçta direksiyon tutulmuyor
        direksiyonTutuluyor = false;
        // direksiyonun çerçevesi, bizim belirlediðimiz bir kare
        direksiyonKonum = new Rect(Screen.width - direksiyonEbat-900, Screen.height - direksiyonEbat-10, direksiyonEbat, direksiyonEbat);
        // Pivot karenin ortasýnda olmasýný istiyoruz
        direksiyonMerkez = new Vector2(direksiyonKonum.x + direksiyonKonum.width * 0.5f, Screen.height - direksiyonKonum.y - direksiyonKonum.height * 0.5f);
        direksiyonEgim = 0;
    }
	 public virtual float EgimiAl() { 
        return direksiyonEgim; 
    }
    // Update fonksiyonu
    public virtual void Update() {
        // Ekranl? m? dokunuyoruz?
        if (direksiyonTutuluyor) {
            // direksiyon hareket etsin
            var inputPosition = new Vector2();
            // Only the finger that grabbed the wheel steers it. On release the hold ends, but that
            // frame's position is still applied.
            foreach (var touch in Input.touches) 
			{
                // Tuttuðumuz parmak mý?
                if (touch.fingerId == parmakId) 
				{
                    // Dokunmatik pozisyonunu al
                    inputPosition = touch.position;
                    // Býrakýlmýþ mý (veya iptal edilmiþ mi) ?
                    if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
					{	
						direksiyonTutuluyor = false;
					}
                }
			}
            // Pivottaki parmaðýn yönü

            var iki_vektor_arasindaki_aci = Vector2.Angle(Vector2.up, inputPosition - direksiyonMerkez);
            // Pivota çok yakýn deðilse
            if (!(Vector2.Distance(inputPosition, direksiyonMerkez) <= 20))
			 {
                // Saat yönünde mi döndürülmeye çalýþýlýyor saat yönünün tersinde mi ?
                if (inputPosition.x > direksiyonMerkez.x)
                    direksiyonEgim -= iki_vektor_arasindaki_aci - direksiyonEskiEgim;
                // Saat yönünün tersinde
                else
                    direksiyonEgim += iki_vektor_arasindaki_aci - direksiyonEskiEgim;
            }
            // Maksimum açýyý geçiyormu?
            if (direksiyonEgim > maksimumDonusAcisi)
                direksiyonEgim = maksimumDonusAcisi;
            else if (direksiyonEgim < -maksimumDonusAcisi)
                direksiyonEgim = -maksimumDonusAcisi;

            // Storing the angle means each frame adds only the change, including inside the
            // 20-pixel dead zone.
            direksiyonEskiEgim = iki_vektor_arasindaki_aci;
        }
        else {
            // Bir parmakla dokunulmuþ mu?
            foreach (var touch in Input.touches)
			{
                // týklama olurk
                if (touch.phase == TouchPhase.Began)
				{
                    // direksiyonun çerçevesinin içine týklanmýþsa direksiyon tutuluyor.
                    if (direksiyonKonum.Contains(new Vector2(touch.position.x, Screen.height - touch.position.y)))
					{
                        direksiyonTutuluyor = true;
                        // The start angle is taken when the finger goes down, so touching does not
                        // turn the wheel.
                        direksiyonEskiEgim = Vector2.Angle(Vector2.up, touch.position - direksiyonMerkez);
                        // If several touches begin inside the rect in one frame, the last one
                        // becomes the held finger.
                        parmakId = touch.fingerId;
                    }
				}
            }
            // Durburulmaya çalýþýlýyor
            if (!Mathf.Approximately(direksiyonEgim, 0))
			{
                // Centring runs at direksiyonDuzelmeHizi degrees per second and snaps to zero when
                // a step would pass it; e.g. 200 * 0.02 = 4 against a tilt of 3.
                var olusanEgimiAzaltmaMiktari = direksiyonDuzelmeHizi * Time.deltaTime;
                if (Mathf.Abs(olusanEgimiAzaltmaMiktari) > Mathf.Abs(direksiyonEgim))
                    direksiyonEgim = 0;
                // saat yönünde döndürülmeye baþlanmýþsa
                else if (direksiyonEgim > 0)
                    direksiyonEgim -= olusanEgimiAzaltmaMiktari;
                // saat yönünün tersinde döndürülmeye baþlanmýþsa
                else
                    direksiyonEgim += olusanEgimiAzaltmaMiktari; 
            }
        }
    }
	//Ekraný yazdýrýyor
    public virtual void OnGUI() {
        // Grafigi pivota gore donderiyoruz
        var eskiMatrix = GUI.matrix;
        // Drawn with the negated tilt, so positive tilt appears counter-clockwise, and the matrix
        // is restored afterwards.
        GUIUtility.RotateAroundPivot(-direksiyonEgim,direksiyonKonum.center + deltaPivot);
        GUI.DrawTexture(direksiyonKonum, direksiyonTexture);
        GUI.matrix = eskiMatrix;
    }
	
	public virtual void Main(){
	
	}
}
