// Stand-in for the Standard Assets' water component (UnityStandardAssets.Water.WaterBase) that Displace requires.
// Nothing is rendered: it only has to be on the water object.
using UnityEngine;

namespace UnityStandardAssets.Water
{
	public class WaterBase : MonoBehaviour { }
}
