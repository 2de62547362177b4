// A plain stand-in for the Unity engine: the objects, components, GUI and application
// members that the abacus scripts and the start call. No physics, no sound, no renderer:
// labels are written as lines to standard output, and the start runs the frames.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
	}

	public class GameObject : Object
	{
		// Every object that exists, as a loaded scene holds them.
		public static readonly List<GameObject> all = new List<GameObject>();

		private readonly List<Component> components = new List<Component>();

		public string tag;

		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			this.transform = this.AddComponent<Transform>();
			all.Add(this);
		}

		public Rigidbody rigidbody
		{
			get { return this.GetComponent("Rigidbody") as Rigidbody; }
		}

		public Component GetComponent(string type)
		{
			return this.components.Find(c => c.GetType().Name == type);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			this.components.Add(component);
			return component;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return all.FindAll(o => o.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public override string name
		{
			get { return this.gameObject.name; }
		}

		public Transform transform
		{
			get { return this.gameObject.transform; }
		}

		public Rigidbody rigidbody
		{
			get { return this.gameObject.rigidbody; }
		}

		public AudioSource audio
		{
			get { return this.gameObject.GetComponent("AudioSource") as AudioSource; }
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;

		public Transform parent;
	}

	public class Rigidbody : Component
	{
		public bool useGravity;
	}

	// There is no sound device: Play plays nothing.
	public class AudioSource : Behaviour
	{
		public void Play()
		{
		}
	}

	public class AudioClip : Object
	{
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class GUIStyle
	{
	}

	// A fixed window.
	public static class Screen
	{
		public static int width
		{
			get { return 800; }
		}

		public static int height
		{
			get { return 600; }
		}
	}

	public static class GUI
	{
		// The labels drawn since the start last cleared them, with where they were drawn.
		public static readonly List<KeyValuePair<string, Rect>> labels = new List<KeyValuePair<string, Rect>>();

		// The pending click, set by the start. While it is set, OnGUI handles the click's event,
		// where labels draw nothing; otherwise it repaints, where buttons are not clicked.
		public static Vector3? click;

		public static void Label(Rect position, string text, GUIStyle style)
		{
			if (!click.HasValue)
			{
				Console.WriteLine(text);
				labels.Add(new KeyValuePair<string, Rect>(text, position));
			}
		}

		public static bool Button(Rect position, string text)
		{
			return click.HasValue
				&& click.Value.x >= position.x && click.Value.x < position.x + position.width
				&& click.Value.y >= position.y && click.Value.y < position.y + position.height;
		}
	}

	public enum RuntimePlatform
	{
		LinuxPlayer,
		OSXWebPlayer,
		WindowsWebPlayer
	}

	// Outside a browser: a desktop player with no page. There is no browser either, so what
	// the game asks to open or run is written as a log line and kept in log.
	public static class Application
	{
		public static readonly List<string> log = new List<string>();

		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

		public static string srcValue
		{
			get { return string.Empty; }
		}

		public static string absoluteURL
		{
			get { return string.Empty; }
		}

		public static void OpenURL(string url)
		{
			Keep("OpenURL " + url);
		}

		public static void ExternalEval(string script)
		{
			Keep("ExternalEval " + script);
		}

		private static void Keep(string line)
		{
			Console.Error.WriteLine(line);
			log.Add(line);
		}
	}
}
