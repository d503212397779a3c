// Stand-in for the Unity engine (UnityEngine): objects, components, the message loop and the host side.
// Unity can't run here; this plain replacement lets the project's scripts run in .NET.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		string objectName = "";
		internal bool destroyed;
		internal bool isAsset;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool an = ReferenceEquals(a, null) || a.destroyed, bn = ReferenceEquals(b, null) || b.destroyed;
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object obj ? this == obj : o == null && destroyed; }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		public override string ToString() { return name; }

		/// <summary>
		/// Unity also copies a component or asset, but this stub casts to GameObject, so any other
		/// argument throws InvalidCastException.
		/// </summary>
		public static Object Instantiate(Object original) { return EngineHost.Clone((GameObject)original); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = EngineHost.Clone((GameObject)original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
		public static void Destroy(Object obj) { if (obj) EngineHost.ScheduleDestroy(obj); }
		public static Object FindObjectOfType(Type type)
		{
			return EngineHost.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).FirstOrDefault(c => type.IsInstanceOfType(c));
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.Attach(this);
			components.Add(transform);
			EngineHost.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (active == value) return;
			bool was = activeInHierarchy;
			active = value;
			EngineHost.ActivationChanged(this, was);
		}

		internal void SetActiveSilently(bool value) { active = value; }
		public bool CompareTag(string t) { return tag == t; }
		public static GameObject Find(string name)
		{
			string[] path = name.TrimStart('/').Split('/');
			foreach (GameObject g in EngineHost.objects.ToArray())
			{
				if (!g.activeInHierarchy || g.isAsset || g.name != path[path.Length - 1]) continue;
				Transform t = g.transform;
				bool ok = true;
				for (int i = path.Length - 2; i >= 0 && ok; i--) { t = t.parent; ok = t != null && t.name == path[i]; }
				if (ok && (name[0] != '/' || t.parent == null)) return g;
			}
			return null;
		}

		public Component GetComponent(Type type) { return components.FirstOrDefault(c => type.IsInstanceOfType(c)); }
		public T GetComponent<T>() { return (T)(object)components.FirstOrDefault(c => c is T); }
		public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			if (typeof(Transform).IsAssignableFrom(type))
			{
				Transform old = transform;
				transform = (Transform)Activator.CreateInstance(type);
				transform.Attach(this);
				transform.CopyFrom(old);
				components[components.IndexOf(old)] = transform;
				return transform;
			}
			var c = (Component)Activator.CreateInstance(type);
			c.Attach(this);
			components.Add(c);
			if (activeInHierarchy) EngineHost.Wake(c);
			return c;
		}

		public void SendMessage(string method) { SendMessage(method, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string method, object value) { SendMessage(method, value, SendMessageOptions.RequireReceiver); }
		/// <summary>Calls the method on every script of the object; an inactive object gets no message.</summary>
		public void SendMessage(string method, object value, SendMessageOptions options)
		{
			if (!activeInHierarchy) return;
			bool received = false;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour m) received |= EngineHost.Call(m, method, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + method + " has no receiver on " + name);
		}
	}

	public class Component : Object
	{
		GameObject owner;
		internal void Attach(GameObject g) { owner = g; }
		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner != null ? owner.name : base.name; } set { if (owner != null) owner.name = value; else base.name = value; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public bool CompareTag(string t) { return owner.CompareTag(t); }
		public Component GetComponent(Type type) { return owner.GetComponent(type); }
		public T GetComponent<T>() { return owner.GetComponent<T>(); }
		public void SendMessage(string method) { owner.SendMessage(method); }
		public void SendMessage(string method, object value) { owner.SendMessage(method, value); }
		public void SendMessage(string method, object value, SendMessageOptions options) { owner.SendMessage(method, value, options); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (gameObject != null && gameObject.activeInHierarchy && this is MonoBehaviour m && m.awoken)
					EngineHost.Call(m, value ? "OnEnable" : "OnDisable", null);
			}
		}
	}

	public class Coroutine
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal int yieldedFrame = -1;
		internal bool done;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke(string method, float time) { EngineHost.invokes.Add(new EngineHost.Pending(this, method, Time.time + time, -1f)); }
		public void InvokeRepeating(string method, float time, float repeatRate)
		{
			EngineHost.invokes.Add(new EngineHost.Pending(this, method, Time.time + time, repeatRate));
		}
		public void CancelInvoke(string method) { EngineHost.invokes.RemoveAll(p => p.target == this && p.method == method); }

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var co = new Coroutine { owner = this, routine = routine };
			EngineHost.coroutines.Add(co);
			EngineHost.Step(co);
			return co;
		}
		public void StopAllCoroutines() { foreach (Coroutine co in EngineHost.coroutines.Where(c => c.owner == this)) co.done = true; }

		public static void print(object message) { Debug.Log(message); }
	}

	/// <summary>The host side: the engine's loop, time and input, played by the example and the tests.</summary>
	public static class EngineHost
	{
		public static float frameTime = 0.02f;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Pending> destroys = new List<Pending>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		internal class Pending
		{
			public readonly MonoBehaviour target; public readonly string method; public float due; public readonly float repeat;
			public Object victim;
			public Pending(MonoBehaviour target, string method, float due, float repeat) { this.target = target; this.method = method; this.due = due; this.repeat = repeat; }
		}

		/// <summary>Clears the world: objects, pending Invokes and coroutines, time, input, scene and shader keywords.</summary>
		public static void Reset()
		{
			foreach (GameObject g in objects) g.destroyed = true;
			objects.Clear(); invokes.Clear(); coroutines.Clear(); destroys.Clear();
			Time.time = 0f; Time.realtimeSinceStartup = 0f; Time.timeScale = 1f; Time.deltaTime = 0f; Time.frameCount = 0;
			Input.Reset(); SceneManagement.SceneManager.Reset(); Shader.keywords.Clear(); GUI.matrix = Matrix4x4.identity;
			AudioListener.pause = false;
		}

		public static void SetTouches(params Touch[] touches) { Input.touchList = touches; }
		public static Vector3 mousePosition { set { Input.mousePosition = value; } }
		public static void SetMouseButton(int button, bool down) { Input.buttonsNow[button] = down; }
		public static void SetAxis(string name, float value) { Input.axes[name] = value; }

		/// <summary>
		/// Plays the scene's missing parts: each unset public field of an engine type (objects, components, materials,
		/// textures, sounds) gets a blank placeholder named after the field, its object hidden until a script shows it;
		/// sounds get a clip of half a second.
		/// Fields of the project's own script types are left for the host to join.
		/// </summary>
		public static T Placeholders<T>(T script) where T : Component
		{
			foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				Type t = f.FieldType;
				if (t.Assembly != typeof(Object).Assembly || !typeof(Object).IsAssignableFrom(t) || f.GetValue(script) as Object) continue;
				Object value;
				if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t))
				{
					var hidden = new GameObject(f.Name);
					hidden.SetActive(false);
					value = t == typeof(GameObject) ? hidden : t == typeof(Transform) ? hidden.transform : hidden.AddComponent(t);
				}
				else if (t.IsAbstract || t.GetConstructor(Type.EmptyTypes) == null) continue;
				else value = (Object)Activator.CreateInstance(t);
				value.name = f.Name;
				if (value is AudioSource a) a.clip = AudioClip.Create(f.Name, 500, 1, 1000, false);
				f.SetValue(script, value);
			}
			return script;
		}

		/// <summary>Runs frames for the given unscaled seconds.</summary>
		public static void Run(float seconds)
		{
			int frames = (int)Math.Round(seconds / frameTime);
			for (int i = 0; i < frames; i++) Frame();
		}

		public static void Frame()
		{
			Time.deltaTime = frameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.realtimeSinceStartup += frameTime;
			Time.frameCount++;
			foreach (MonoBehaviour m in Live()) if (!m.started) { m.started = true; Call(m, "Start", null); }
			// This stub runs FixedUpdate once per frame with the frame's delta, and not at all
			// while timeScale is 0. Unity steps it on its own fixed timestep, zero or more times a
			// frame. OnGUI likewise gets one call per frame here, where Unity calls it once per
			// GUI event.
			foreach (string message in new[] { "FixedUpdate", "Update", "LateUpdate", "OnGUI" })
				if (message != "FixedUpdate" || Time.deltaTime > 0f)
					foreach (MonoBehaviour m in Live()) if (m.started) Call(m, message, null);
			foreach (Pending p in invokes.Where(p => p.due <= Time.time).OrderBy(p => p.due).ToArray())
			{
				if (p.repeat > 0) p.due += p.repeat; else invokes.Remove(p);
				if (p.target) Call(p.target, p.method, null);
			}
			foreach (Coroutine co in coroutines.ToArray()) Step(co);
			coroutines.RemoveAll(c => c.done);
			foreach (Pending p in destroys.Where(p => p.due <= Time.time).ToArray()) { destroys.Remove(p); DestroyNow(p.victim); }
			Input.EndFrame();
		}

		static List<MonoBehaviour> Live()
		{
			return objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>())
				.Where(m => m.enabled && m.awoken && !m.destroyed).ToList();
		}

		internal static void Step(Coroutine co)
		{
			if (co.done) return;
			if (!co.owner || !co.owner.gameObject.activeInHierarchy) { co.done = true; return; }
			if (co.yieldedFrame == Time.frameCount) return;
			co.yieldedFrame = Time.frameCount;
			// The yielded value is never read, so a routine that yields WaitForSeconds resumes
			// next frame. Unity waits the full time.
			try { co.done = !co.routine.MoveNext(); }
			catch (Exception e) { Debug.LogException(e); co.done = true; }
		}

		internal static MethodInfo Method(MonoBehaviour m, string name, int args)
		{
			var key = (m.GetType(), name, args);
			if (!methods.TryGetValue(key, out MethodInfo mi))
			{
				for (Type t = m.GetType(); t != null && mi == null; t = t.BaseType)
					mi = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args);
				methods[key] = mi;
			}
			return mi;
		}

		/// <summary>Calls a message on a script as Unity does: an exception is logged and the caller goes on.</summary>
		internal static bool Call(MonoBehaviour m, string name, object value)
		{
			MethodInfo mi = value != null ? Method(m, name, 1) ?? Method(m, name, 0) : Method(m, name, 0) ?? Method(m, name, 1);
			if (mi == null) return false;
			object[] args = mi.GetParameters().Length == 0 ? null : new[] { value };
			try { mi.Invoke(m, args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
			catch (ArgumentException e) { Debug.LogException(e); }
			return true;
		}

		internal static void Wake(Component c)
		{
			if (!(c is MonoBehaviour m) || m.awoken) return;
			m.awoken = true;
			Call(m, "Awake", null);
			if (m.enabled) Call(m, "OnEnable", null);
			Call(m, "Main", null);
		}

		internal static void ActivationChanged(GameObject g, bool was)
		{
			bool now = g.activeInHierarchy;
			if (was == now) return;
			foreach (GameObject o in Tree(g).ToList())
				foreach (Component c in o.components.ToArray())
				{
					if (!(c is MonoBehaviour m)) continue;
					if (now && !m.awoken) Wake(m);
					else if (m.awoken && m.enabled) Call(m, now ? "OnEnable" : "OnDisable", null);
				}
		}

		static IEnumerable<GameObject> Tree(GameObject g)
		{
			yield return g;
			foreach (Transform c in g.transform.children.ToArray())
				if (c.gameObject.activeSelf) foreach (GameObject o in Tree(c.gameObject)) yield return o;
		}

		internal static void ScheduleDestroy(Object obj) { destroys.Add(new Pending(null, null, Time.time, -1f) { victim = obj }); }

		static void DestroyNow(Object obj)
		{
			if (obj is GameObject g)
			{
				foreach (Transform c in g.transform.children.ToArray()) DestroyNow(c.gameObject);
				if (g.activeInHierarchy)
					foreach (MonoBehaviour m in g.components.OfType<MonoBehaviour>()) if (m.enabled && m.awoken) Call(m, "OnDisable", null);
				g.transform.parent = null;
				objects.Remove(g);
				foreach (Component c in g.components) c.destroyed = true;
				g.destroyed = true;
			}
			else if (obj is Component c && !(c is Transform))
			{
				c.gameObject.components.Remove(c);
				c.destroyed = true;
			}
			else if (obj != null) obj.destroyed = true;
		}

		/// <summary>Instantiate: copies an object with its components and children; references inside the copy point at the copy.</summary>
		internal static GameObject Clone(GameObject source)
		{
			var map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(source, null, map, true);
			foreach (Object c in map.Values.ToArray())
				if (c is Component comp && !(c is Transform))
					for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
						foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
							if (f.GetValue(c) is Object r && map.TryGetValue(r, out Object mapped)) f.SetValue(c, mapped);
			if (copy.activeInHierarchy) ActivationChangedAll(copy);
			return copy;
		}

		static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map, bool top)
		{
			var g = new GameObject(top ? src.name + "(Clone)" : src.name) { tag = src.tag };
			g.SetActiveSilently(src.activeSelf);
			map[src] = g;
			if (src.transform.GetType() != typeof(Transform)) g.AddComponent(src.transform.GetType());
			g.transform.localPosition = src.transform.localPosition;
			g.transform.localRotation = src.transform.localRotation;
			g.transform.localScale = src.transform.localScale;
			g.transform.parent = parent;
			if (top) { g.transform.position = src.transform.position; g.transform.rotation = src.transform.rotation; }
			map[src.transform] = g.transform;
			foreach (Component c in src.components)
			{
				if (c is Transform) continue;
				// MemberwiseClone copies every field, private ones included, and shares arrays and
				// lists with the source. Unity's Instantiate copies serialized fields into
				// separate arrays. Here the loop at 996 remaps only fields that hold an Object
				// directly, not Objects inside arrays.
				var copy = (Component)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, null);
				copy.Attach(g);
				if (copy is MonoBehaviour m) { m.awoken = false; m.started = false; }
				g.components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in src.transform.children) CopyTree(child.gameObject, g.transform, map, false);
			return g;
		}

		static void ActivationChangedAll(GameObject g)
		{
			foreach (GameObject o in Tree(g)) foreach (Component c in o.components.ToArray()) Wake(c);
		}
	}
}
