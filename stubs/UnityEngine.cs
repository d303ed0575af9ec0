// Stand-in for the Unity engine (UnityEngine): a plain stand-in, not the engine. A blank scene takes the
// place of the scene files, nothing is drawn and no physics is simulated; only the members that the game's
// scripts call are here, and Engine at the end, the stand-in's own driver for the player and the tests.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		static readonly List<Object> dying = new List<Object>();

		public virtual string name { get; set; }

		// As in the engine, the object goes at the end of the frame; until then it is still found.
		public static void Destroy(Object obj)
		{
			if (obj != null && !obj.destroyed)
			{
				obj.destroyed = true;
				dying.Add(obj);
			}
		}

		internal static void EndOfFrame()
		{
			for (int i = 0; i < dying.Count; i++)
			{
				dying[i].OnDestroy();
			}
			dying.Clear();
		}

		internal virtual void OnDestroy()
		{
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return GameObject.live.SelectMany(go => go.components).OfType<T>().FirstOrDefault();
		}
	}

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> live = new List<GameObject>();
		internal static readonly HashSet<string> destroyedNames = new HashSet<string>();
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			live.Add(this);
		}

		public Transform transform => (Transform)components[0];

		// The live object of that name; a blank one when there is none, unless one of that name was destroyed.
		public static GameObject Find(string name)
		{
			// Unity gives null for any name not found; here only a destroyed name does.
			GameObject found = live.Find(go => go.name == name);
			return found == null && !destroyedNames.Contains(name) ? new GameObject(name) : found;
		}

		// An engine or 2D Toolkit part that the blank scene lacks is made; the game's own scripts are not.
		public T GetComponent<T>() where T : Component
		{
			T found = components.OfType<T>().FirstOrDefault();
			// Unity gives null for a missing component and never adds one.
			return found == null && typeof(T).Assembly == typeof(GameObject).Assembly ? AddComponent<T>() : found;
		}

		public T[] GetComponents<T>() where T : Component
		{
			return components.OfType<T>().ToArray();
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			Component component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		// Calls the method of that name, private ones too, on each script of the object; no receiver: nothing.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour script in GetComponents<MonoBehaviour>())
			{
				if (!script.destroyed)
				{
					script.Call(methodName, value);
				}
			}
		}

		internal override void OnDestroy()
		{
			live.Remove(this);
			destroyedNames.Add(name);
			foreach (Component component in components.ToArray())
			{
				Destroy(component);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public void SendMessage(string methodName, object value = null)
		{
			gameObject.SendMessage(methodName, value);
		}

		internal override void OnDestroy()
		{
			gameObject.components.Remove(this);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add((this, methodName, Time.time + time));
		}

		internal void Call(string methodName, object value = null)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		internal override void OnDestroy()
		{
			base.OnDestroy();
			Call("OnDisable");
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;

		public Vector3 localPosition { get; set; }

		public Quaternion localRotation { get; set; }

		public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

		public Vector3 position
		{
			// Only the parent's position counts; Unity also applies the parents' rotation and
			// scale.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		// Setting a parent keeps the world position.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				parentTransform = value;
				position = world;
			}
		}

		public void Rotate(Vector3 eulers)
		{
			// Angles add up without wrapping, so -90 stays -90; Unity reads eulerAngles back
			// within 0 to 360.
			localRotation = Quaternion.Euler(localRotation.eulerAngles + eulers);
		}

		public void Translate(Vector3 translation)
		{
			localPosition += translation;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public static readonly Vector3 zero = new Vector3(0f, 0f, 0f);

		public Vector3(float x, float y, float z = 0f)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);

		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
	}

	public struct Vector2
	{
		public float x, y;

		public static readonly Vector2 right = new Vector2(1f, 0f);

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static float Distance(Vector2 a, Vector2 b) => Vector3.Distance(a, b);

		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);

		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2})", x, y);
	}

	// Holds the angles it was made from.
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };

		public static Quaternion Euler(Vector3 euler) => new Quaternion { eulerAngles = euler };
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1f)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
	}

	public static class Time
	{
		internal static int frames;

		/// <summary>
		/// Fixed here; in Unity it is the time the last frame took.
		/// </summary>
		public static float deltaTime => 0.02f;

		public static float time => frames * deltaTime;
	}

	public static class Mathf
	{
		public static float Repeat(float t, float length) => t - MathF.Floor(t / length) * length;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Application
	{
		// Keeps the name asked for; the player loads it.
		public static void LoadLevel(string name) => Engine.LevelAsked = name;
	}

	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }
	}

	public class WaitForSeconds
	{
		/// <summary>
		/// The seconds are dropped here; a Unity coroutine yielding this waits that long.
		/// </summary>
		public WaitForSeconds(float seconds)
		{
		}
	}

	// The scenes' camera is the object "tk2dCamera"; the screen maps to the world by its position.
	public class Camera : Behaviour
	{
		public static Camera main => GameObject.Find("tk2dCamera").GetComponent<Camera>();

		/// <summary>
		/// A screen unit is a world unit offset by the camera here; Unity maps pixels through the
		/// camera's projection.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position) => new Vector3(position.x + transform.position.x, position.y + transform.position.y, position.z);
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;

		public void Stop() => isPlaying = false;
	}

	public class ParticleSystem : Component
	{
		public Color startColor { get; set; } = new Color(1f, 1f, 1f);

		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;

		public void Stop() => isPlaying = false;
	}

	public class Material
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public Vector2 GetTextureOffset(string name) => offsets.GetValueOrDefault(name);

		public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;
	}

	public class Renderer : Component
	{
		public int sortingOrder { get; set; }

		public Material sharedMaterial { get; set; } = new Material();
	}

	public class BoxCollider : Component
	{
		public Vector3 size { get; set; } = new Vector3(1f, 1f, 1f);

		public bool isTrigger { get; set; }
	}

	public class PhysicsMaterial2D : Object
	{
	}

	public class CircleCollider2D : Component
	{
		public PhysicsMaterial2D sharedMaterial { get; set; }

		public float radius { get; set; } = 0.5f;

		public Vector2 offset { get; set; }
	}

	public enum RigidbodyConstraints2D
	{
		None = 0,
		FreezeRotation = 4
	}

	public class Rigidbody2D : Component
	{
		public RigidbodyConstraints2D constraints { get; set; }

		/// <summary>
		/// No force is applied here; Unity pushes the body.
		/// </summary>
		public void AddForce(Vector2 force)
		{
		}
	}

	// The stand-in's own driver, not a Unity API: runs frames, clears the scene and works the pointer.
	public static class Engine
	{
		internal static readonly List<(MonoBehaviour script, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
		static GameObject pressed;

		public static string LevelAsked { get; set; }

		public static void Clear()
		{
			foreach (GameObject go in GameObject.live.ToArray())
			{
				Object.Destroy(go);
			}
			Object.EndOfFrame();
			GameObject.destroyedNames.Clear();
			invokes.Clear();
			pressed = null;
			LevelAsked = null;
		}

		public static void Run(float seconds)
		{
			for (int frame = (int)MathF.Round(seconds / Time.deltaTime); frame > 0; frame--)
			{
				Frame();
			}
		}

		// Start before a script's first Update, Update each frame, the pointer's drag, what was invoked, then what was destroyed goes.
		public static void Frame()
		{
			Time.frames++;
			foreach (MonoBehaviour script in GameObject.live.ToArray().SelectMany(go => go.GetComponents<MonoBehaviour>()).ToArray())
			{
				if (!script.destroyed && script.enabled && !script.started)
				{
					script.started = true;
					script.Call("Start");
				}
				if (!script.destroyed && script.enabled)
				{
					script.Call("Update");
				}
			}
			pressed?.SendMessage("OnMouseDrag");
			foreach (var due in invokes.Where(i => i.time <= Time.time + 0.001f).ToArray())
			{
				invokes.Remove(due);
				if (!due.script.destroyed)
				{
					due.script.Call(due.method);
				}
			}
			Object.EndOfFrame();
		}

		public static void Press(GameObject go)
		{
			Input.mousePosition = go.transform.position - Camera.main.transform.position;
			pressed = go;
			go.SendMessage("OnMouseDown");
			Object.EndOfFrame();
		}

		public static void Move(float x, float y)
		{
			Input.mousePosition = new Vector3(x, y) - Camera.main.transform.position;
		}

		public static void Release()
		{
			pressed?.SendMessage("OnMouseUp");
			pressed = null;
			Object.EndOfFrame();
		}
	}
}

namespace UnityEngine.UI
{
	// Nothing of it is called: the scripts only import the namespace, which a type must hold to be seen.
	internal static class Namespace
	{
	}
}

namespace UnityEngine.EventSystems
{
	// Nothing of it is called: the scripts only import the namespace, which a type must hold to be seen.
	internal static class Namespace
	{
	}
}
