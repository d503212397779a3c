using UnityEngine;

[System.Serializable]
public class KusHareket : MonoBehaviour {
	// Deðiþkenler
 private Direksiyon direksiyon;
 private DireksiyonAndroid direksiyonAndroid;
	
	// Baþlangýç fonksiyonu
	public virtual void Start () {
		// Both wheels are looked up on the object named "WheelControler"; the desktop one is used
		// when it is present and enabled.
		direksiyon = (Direksiyon)GameObject.Find("WheelControler").GetComponent("Direksiyon");
        direksiyonAndroid = (DireksiyonAndroid)GameObject.Find("WheelControler").GetComponent("DireksiyonAndroid");
	}
	
	// Update fonksiyonu
	public virtual void Update () {
// direksiyon scripti varsa ve etkinse bilgisayar sürümü
        if (direksiyon != null && direksiyon.enabled) {
            // Roll is set absolutely from the tilt, so a tilt of 500 banks 60 degrees.
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y,direksiyon.EgimiAl()* 6/ 50);
			
			// Yaw is added per frame, e.g. a tilt of 200 turns 1 degree each frame.
			transform.Rotate(new Vector3(0,-direksiyon.EgimiAl()* 1/200, 0));
 }
// yoksa androidde oynanýyordur varsayýlýr
        else if (direksiyonAndroid != null) {
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y,direksiyonAndroid.EgimiAl()* 6 / 50);
			
			transform.Rotate(new Vector3(0,-direksiyonAndroid.EgimiAl()* 1/200, 0));
 }
        // Kendisinin ileri gitmesi için
        transform.Translate(Vector3.forward * 5 * Time.deltaTime);
        //y her zaman 0 yani ayný yükseklýkte kalsýn 
		Vector3 position = transform.position; 
        // After moving forward 5 units per second the height is forced back to 0.
        position.y = 0; 
        transform.position = position;
	}
	public virtual void Main(){
	
	}
}
