// Stand-in for the Unity engine: only what the project calls. A scene is the list of GameObjects made
// in this process; there is no renderer and no editor.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject
	{
		static readonly List<GameObject> scene = new List<GameObject>();
		readonly List<Component> components = new List<Component>();

		public string name;
		public readonly Transform transform = new Transform();

		public GameObject(string name)
		{
			this.name = name;
			transform.gameObject = this;
			scene.Add(this);
		}

		// The path from the scene root, such as "/Canvas/HelpBar".
		string Path
		{
			get { return (null == transform.parent ? "" : transform.parent.gameObject.Path) + "/" + name; }
		}

		public static GameObject Find(string path)
		{
			return scene.Find(o => o.Path == path);
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
			{
				if (c is T found) return found;
			}
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}
	}

	public class Component
	{
		public GameObject gameObject;
	}

	public class Transform : Component
	{
		public Transform parent;
	}

	public class MonoBehaviour : Component
	{
	}

	public class MultilineAttribute : System.Attribute
	{
		public MultilineAttribute(int lines) { }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			System.Console.WriteLine(message);
		}

		// There is no editor here to pause.
		public static void Break()
		{
		}
	}

	public static class Time
	{
		public static float time
		{
			get { return (float)(System.DateTime.Now - System.Diagnostics.Process.GetCurrentProcess().StartTime).TotalSeconds; }
		}
	}
}
