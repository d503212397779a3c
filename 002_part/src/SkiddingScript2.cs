/*
 * Each physics step reads the wheel collider's ground contact, spawns a skid sound object when
 * slip passes a threshold, and while slipping builds skid marks from quads that each join the
 * previous edge to the current one. The skidding flag links successive SkidMesh calls: 0 starts a
 * new strip, 1 continues it.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class SkiddingScript2 : MonoBehaviour
{
	public float currentFrictionValue;
	public float currentFrictionValue2;
	public float skidAt = 0.3f;
	public float skidAt2 = 0.9f;
	public float soundEmition = 10;
	public float soundWait;
	public GameObject skidSound;
	public float markWidth = 0.2f;
	public bool rearWheel;
	private int skidding;
	private Vector3[] lastPos = new Vector3[2];
	public Material skidMaterial;
	public CarControleScriptAndroid imt3;
	public SceneJuhang imt4;
	public int GamjumWin;
	public float mytimer1 = 0.2f;
	public WheelCollider WheelColHit;
	public WheelHit hit;
	public virtual void Start()
	{
	}
	public virtual void FixedUpdate()
	{
		WheelColHit.GetGroundHit(out hit);
		currentFrictionValue = Mathf.Abs(hit.sidewaysSlip);
		currentFrictionValue2 = Mathf.Abs(hit.forwardSlip);
		// && binds tighter than ||, so sound plays when sideways slip reaches skidAt, or when
		// forward slip reaches skidAt2 and speed exceeds 10, in both cases only once soundWait is
		// used up.
		if (!(skidAt > currentFrictionValue) && soundWait <= 0 || !(skidAt2 > currentFrictionValue2) && !(soundWait > 0) && imt3.currentSpeed > 10)
		{
			Instantiate(skidSound, hit.point, Quaternion.identity);
			soundWait = 1;
		}
		// With soundEmition 10, soundWait falls from 1 to 0 in 0.1 seconds, spacing sounds about
		// that far apart.
		soundWait -= Time.deltaTime * soundEmition;
		if (skidAt <= currentFrictionValue || !(skidAt2 > currentFrictionValue2))
		{
			mytimer1 -= Time.deltaTime;
			SkidMesh();
		}
		else
		{
			// The next skid then starts a new strip instead of bridging the gap.
			skidding = 0;
		}
	}
	public virtual void SkidMesh()
	{
		WheelHit wheelHit;
		wheelHit = new WheelHit();
		WheelColHit.GetGroundHit(out wheelHit);
		GameObject mark = new GameObject("Mark");
		MeshFilter meshFilter = (MeshFilter)mark.AddComponent(typeof(MeshFilter));
		mark.AddComponent(typeof(MeshRenderer));
		Mesh mesh = new Mesh();
		Vector3[] vertices = new Vector3[4];
		int[] triangles = new int[6];
		// The first quad has both edges at the same points, so it is flat and only records the
		// edge for the next call.
		if (skidding == 0)
		{
			// Offsets are rotated by this transform's rotation and lifted 0.01 above the contact
			// point.
			vertices[0] = wheelHit.point + Quaternion.Euler(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z) * new Vector3(markWidth, 0.01f, 0);
			vertices[1] = wheelHit.point + Quaternion.Euler(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z) * new Vector3(- markWidth, 0.01f, 0);
			vertices[2] = wheelHit.point + Quaternion.Euler(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z) * new Vector3(- markWidth, 0.01f, 0);
			vertices[3] = wheelHit.point + Quaternion.Euler(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z) * new Vector3(markWidth, 0.01f, 0);
			lastPos[0] = vertices[2];
			lastPos[1] = vertices[3];
			skidding = 1;
		}
		else
		{
			GamjumWin = 1;
			// The previous trailing edge becomes this quad's leading edge, making one continuous
			// strip.
			vertices[1] = lastPos[0];
			vertices[0] = lastPos[1];
			vertices[2] = wheelHit.point + Quaternion.Euler(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z) * new Vector3(- markWidth, 0.01f, 0);
			vertices[3] = wheelHit.point + Quaternion.Euler(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z) * new Vector3(markWidth, 0.01f, 0);
			lastPos[0] = vertices[2];
			lastPos[1] = vertices[3];
		}
		triangles = new int[]
		{
			0,
			1,
			2,
			2,
			3,
			0
		};
		mesh.vertices = vertices;
		mesh.triangles = triangles;
		mesh.RecalculateNormals();
		Vector2[] uv = new Vector2[4];
		uv[0] = new Vector2(1, 0);
		uv[1] = new Vector2(0, 0);
		uv[2] = new Vector2(0, 1);
		uv[3] = new Vector2(1, 1);
		mesh.uv = uv;
		meshFilter.mesh = mesh;
		mark.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(skidMaterial);
		mark.AddComponent(typeof(DestroyTimerScript));
		// After 0.2 seconds of skidding, unless NoSkidding is 1, the timer restarts and skidAt2
		// becomes 1, raising the forward slip needed to skid.
		if (!(mytimer1 > 0) && imt4.NoSkidding != 1)
		{
			mytimer1 = 0.2f;
			skidAt2 = 1;
			if (imt3.transform.tag == "MainCar")
			{
				imt4.Gamjum(21);
			}
		}
	}
	public virtual void Main()
	{
		imt3 = (CarControleScriptAndroid)FindObjectOfType(typeof(CarControleScriptAndroid));
		imt4 = (SceneJuhang)FindObjectOfType(typeof(SceneJuhang));
		WheelColHit = (WheelCollider)transform.GetComponent(typeof(WheelCollider));
	}
}
