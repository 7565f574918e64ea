// Stand-in for the Unity engine; Engine.Frame() is the player loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public static bool operator ==(Object a, Object b)
		{
			if ((object)a == null || a.destroyed)
				return (object)b == null || b.destroyed;
			return (object)a == b;
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return Engine.Active().OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Removes the component at once, unlike Unity, which destroys at the end of the frame.
		/// </summary>
		public static void Destroy(Component component)
		{
			if (component.gameObject.activeSelf)
				component.Send("OnDisable");
			component.Send("OnDestroy");
			component.destroyed = true;
			component.gameObject.components.Remove(component);
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		public readonly RectTransform transform = new RectTransform();
		public bool activeSelf = true;

		public GameObject()
		{
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			// Awake is sent even on an inactive object, unlike Unity, which waits for activation.
			component.Send("Awake");
			if (activeSelf)
				component.Send("OnEnable");
			return component;
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			// Messages go out on every call, even with no change, unlike Unity.
			foreach (Component component in components)
				component.Send(value ? "OnEnable" : "OnDisable");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>()
		{
			return gameObject.components.OfType<T>().FirstOrDefault();
		}

		internal void Send(string message)
		{
			MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (method != null)
				method.Invoke(this, null);
		}
	}

	public class Transform : Component
	{
		public Transform parent;

		public Transform root
		{
			get { return parent == null ? this : parent.root; }
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 pivot, sizeDelta;
	}

	public class Canvas : Component
	{
		public int sortingOrder;
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public static void print(object message)
		{
			Console.WriteLine(message);
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Run(routine);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public class WaitForEndOfFrame
	{
	}

	public static class PlayerPrefs
	{
		private static Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key)
		{
			return values.ContainsKey(key) ? (int)values[key] : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static string GetString(string key)
		{
			return values.ContainsKey(key) ? (string)values[key] : "";
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}
	}

	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

	public enum SystemLanguage { English, Spanish }

	public static class Screen
	{
		/// <summary>
		/// These are settable fields with fixed values, unlike Unity, where they are read-only
		/// device values.
		/// </summary>
		public static int width = 1080, height = 1920;
		public static float dpi = 320f;
	}

	public static class Application
	{
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static SystemLanguage systemLanguage;
		public static string identifier = "com.example.program";

		public static void OpenURL(string url)
		{
			// Prints the URL, unlike Unity, which opens it.
			Console.WriteLine("OpenURL " + url);
		}
	}

	public class ExecuteInEditMode : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type)
		{
		}
	}

	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		private static List<IEnumerator> endOfFrame = new List<IEnumerator>();

		internal static IEnumerable<Component> Active()
		{
			return objects.Where(o => o.activeSelf).SelectMany(o => o.components);
		}

		internal static void Run(IEnumerator routine)
		{
			// Every yield waits just until the end of a Frame, whatever was yielded, unlike Unity,
			// where for example WaitForSeconds waits its time.
			if (routine.MoveNext())
				endOfFrame.Add(routine);
		}

		public static void Frame()
		{
			foreach (MonoBehaviour behaviour in Active().OfType<MonoBehaviour>().ToList())
			{
				if (!behaviour.started)
				{
					behaviour.started = true;
					behaviour.Send("Start");
				}
				behaviour.Send("Update");
			}
			List<IEnumerator> waiting = endOfFrame;
			endOfFrame = new List<IEnumerator>();
			foreach (IEnumerator routine in waiting)
				Run(routine);
		}

		public static void NewScene()
		{
			foreach (Component component in objects.SelectMany(o => o.components).ToList())
				Object.Destroy(component);
			objects.Clear();
			endOfFrame.Clear();
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Component
	{
		public bool preserveAspect;
	}

	public class Text : Component
	{
		public string text;
	}

	public class AspectRatioFitter : Component
	{
		public enum AspectMode { None, EnvelopeParent }

		public AspectMode aspectMode;
		public float aspectRatio;
	}
}

namespace UnityEngine.EventSystems
{
	public interface IPointerClickHandler
	{
		void OnPointerClick(PointerEventData eventData);
	}

	public class PointerEventData
	{
	}
}
