// Stand-in for the Standard Assets' water component (UnityStandardAssets.Water.WaterBase) that Displace requires.
// It keeps the water's quality settings only; nothing is rendered.
using UnityEngine;

namespace UnityStandardAssets.Water
{
	public enum WaterQuality { High = 2, Medium = 1, Low = 0 }

	[ExecuteInEditMode]
	public class WaterBase : MonoBehaviour
	{
		public Material sharedMaterial;
		public WaterQuality waterQuality = WaterQuality.High;
		public bool edgeBlend = true;
	}
}
