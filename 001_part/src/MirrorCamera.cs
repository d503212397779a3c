/*
 * Each frame moves one camera to the next of three positions and switches it to that position's
 * render texture, so three views refresh in turn.
 */
using System;
using UnityEngine;

[Serializable]
public partial class MirrorCamera : MonoBehaviour
{
	public MirrorCamera()
	{
	}

	public virtual void Start ()
	{
	}

	public virtual void Update ()
	{
		// If the target texture matches none of the three, nothing changes; position and texture
		// always change together, keeping each view in its own texture.
		if (Camev.targetTexture == Texturev1)
		{
			transform.position = Position2.transform.position;
			Camev.targetTexture = Texturev2;
		}
		else if (Camev.targetTexture == Texturev2)
		{
			transform.position = Position3.transform.position;
			Camev.targetTexture = Texturev3;
		}
		else if (Camev.targetTexture == Texturev3)
		{
			transform.position = Position1.transform.position;
			Camev.targetTexture = Texturev1;
		}
	}

	public virtual void Main ()
	{
	}
}
