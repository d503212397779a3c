using System.Collections;
using UnityEngine;

public class cameraMoveTest : MonoBehaviour {

	public Transform target;
	public float speed = 5f;

	// The menu camera turns slowly around target, one step each frame. DemoManager stops it with
	// StopAllCoroutines and enabled = false, and enabled = true starts it again.
	void OnEnable() {
		StartCoroutine(MoveCamera());
	}

	IEnumerator MoveCamera() {
		while (true) {
			transform.RotateAround(target.position, Vector3.up, speed * Time.deltaTime);
			yield return null;
		}
	}
}
