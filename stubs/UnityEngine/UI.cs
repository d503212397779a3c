// Stand-in for the Unity engine (UnityEngine.UI): the UI components the scripts set and read.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		public Color color = Color.white;
	}
	public class Image : Graphic
	{
		public Sprite sprite;
		public float fillAmount = 1f;
	}
	public class RawImage : Graphic
	{
		public Texture texture;
		public Rect uvRect = new Rect(0, 0, 1, 1);
	}
	public class Text : Graphic
	{
		public string text = "";
	}

	public class UnityEvent
	{
		readonly List<Action> listeners = new List<Action>();
		public void AddListener(Action call) { listeners.Add(call); }
		public void Invoke() { foreach (Action a in listeners.ToArray()) a(); }
	}
	public class Button : MonoBehaviour
	{
		public bool interactable = true;
		public UnityEvent onClick = new UnityEvent();
	}
	public class Slider : MonoBehaviour
	{
		public float minValue, maxValue = 1f;
		public bool wholeNumbers, interactable = true;
		public float value;
	}
}
