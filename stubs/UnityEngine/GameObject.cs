// Stand-in for the Unity engine's scene objects and components: a host builds them and delivers messages with SendMessage.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		internal static List<GameObject> scene = new List<GameObject>();

		public string name;
		public string tag;
		public Transform transform = new Transform();
		public bool activeSelf = true;
		List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in components)
			{
				if (component is T found) { return found; }
			}
			return default(T);
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject gameObject in scene)
			{
				if (gameObject.name == name) { return gameObject; }
			}
			return null;
		}

		/// <summary>
		/// Calls the method, public or not, on each MonoBehaviour, with value when it takes an argument.
		/// A returned IEnumerator is started as a coroutine.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
			{
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour == null) { continue; }
				MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method == null) { continue; }
				object[] args = method.GetParameters().Length == 0 ? null : new object[] { value };
				IEnumerator routine = method.Invoke(behaviour, args) as IEnumerator;
				if (routine != null) { behaviour.StartCoroutine(routine); }
			}
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string name { get { return gameObject.name; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		/// <summary>
		/// Runs the routine through at once; the stand-in keeps no clock, so each wait counts as passed.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			while (routine.MoveNext()) { }
		}
	}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds) { }
	}

	public class Collider2D : Component { }

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}
}
