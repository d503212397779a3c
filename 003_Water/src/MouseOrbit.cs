/*
 * Orbits this transform around target using one-finger drags and the scroll wheel, keeps pitch
 * within limits, and pulls the camera in front of anything between it and the target.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Mouse Orbit with zoom")]
public class MouseOrbit : MonoBehaviour {

    public Transform target;
   
    public float distance = 5.0f;
    public float xSpeed = 120.0f;
    public float ySpeed = 120.0f;

    public float yMinLimit = -20f;
    public float yMaxLimit = 80f;

    public float distanceMin = .5f;
    public float distanceMax = 15f;

    private Rigidbody rbody;
    /// <summary>
    /// Yaw and pitch in degrees, seeded in Start from the current orientation so the first frame
    /// does not jump.
    /// </summary>
    float x = 0.0f;
    float y = 0.0f;

	Touch touch;
	bool isDragging;

    // Use this for initialization
    void Start () {
        Vector3 angles = transform.eulerAngles;
        x = angles.y;
        y = angles.x;

		rbody = GetComponent<Rigidbody>();

        // Make the rigid body not change rotation
        if (rbody != null)
        {
            rbody.freezeRotation = true;
        }
    }

    void LateUpdate () {
		if (Input.touchCount == 0)
		{
			this.isDragging = true;
		}
		
		if (Input.touchCount == 1)
		{
			if (Input.GetTouch(0).phase == TouchPhase.Moved )
			{
				if(this.isDragging)
				{
					touch = Input.GetTouch(0);
					// For example, a drag of 10 pixels with xSpeed 120 adds 10 × 120 × 0.02 = 24
					// degrees of yaw.
					x += touch.deltaPosition.x * xSpeed * 0.02f;
					y -= touch.deltaPosition.y * ySpeed * 0.02f;
				}
				this.isDragging = true;
			}
		}


        y = ClampAngle(y, yMinLimit, yMaxLimit);

        Quaternion rotation = Quaternion.Euler(y, x, 0);

        // A scroll of 0.1 reduces distance by 0.5, kept within 0.5 to 15.
        distance = Mathf.Clamp(distance - Input.GetAxis("Mouse ScrollWheel") * 5, distanceMin, distanceMax);

        RaycastHit hit;
        if (Physics.Linecast(target.position, transform.position, out hit)) 
        {
            // The shortened distance stays in the field and becomes next frame's starting value.
            distance =hit.distance;
        }
        Vector3 negDistance = new Vector3(0.0f, 0.0f, -distance);
        Vector3 position = rotation * negDistance + target.position;

        transform.rotation = rotation;
        transform.position = position;
    }

    /// <summary>
    /// Wraps the angle once by 360, then clamps it: -370 becomes -10, and 400 becomes 40 before the
    /// clamp.
    /// </summary>
    public static float ClampAngle(float angle, float min, float max) {
        if (angle < -360)
            angle += 360;
        if (angle > 360)
            angle -= 360;
        return Mathf.Clamp (angle, min, max);
    }
}
