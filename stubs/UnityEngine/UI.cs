// Stand-in for the Unity engine (UnityEngine.UI): the UI components the scripts set and read.
namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		public Color color = Color.white;
	}
	public class Image : Graphic { }
	public class RawImage : Graphic
	{
		public Rect uvRect = new Rect(0, 0, 1, 1);
	}
	public class Text : Graphic
	{
		public string text = "";
	}

	public class Button : MonoBehaviour { }
	public class Slider : MonoBehaviour
	{
		public float value;
	}
}
