using UnityEngine;

public partial class MirrorCamera : MonoBehaviour
{
	// Set by the scene: the camera that renders the mirrors, the three mirror render textures
	// and the three mirror points it visits in turn.
	public Camera Camev;

	public RenderTexture Texturev1;

	public RenderTexture Texturev2;

	public RenderTexture Texturev3;

	public GameObject Position1;

	public GameObject Position2;

	public GameObject Position3;
}
