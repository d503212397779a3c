/*
 * On start, plays a full-screen intro video in landscape and hides BeforeIntro 0.1 seconds later
 * through a delayed call.
 */
using UnityEngine;

[System.Serializable]
public class IntroMovie : MonoBehaviour {
	private string selectedVideo;

	public GameObject BeforeIntro;
	public IntroMovie(){
		selectedVideo = "Movie2.mp4";
	}
	public virtual void Start(){

		// Invoke looks the method up by its string name, so this must match BeforIntro exactly.
		Invoke ("BeforIntro", 0.1f);
	 	Screen.orientation = ScreenOrientation.LandscapeLeft;
		Handheld.PlayFullScreenMovie((string)(selectedVideo), Color.black, FullScreenMovieControlMode.CancelOnInput);
	}
	public virtual void BeforIntro(){
		BeforeIntro.SetActive (false);
	}
	public virtual void Main(){
	}
}
