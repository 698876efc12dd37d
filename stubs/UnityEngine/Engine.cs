// Stand-in for the Unity engine's camera, screen, scene loading, saved settings, input and time.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera
	{
		public static Camera main = new Camera();
		public float orthographicSize = 5;

		/// <summary>
		/// The camera stands at the origin: screen (0,0) is the view's bottom-left corner and
		/// (Screen.width, Screen.height) its top-right; z is kept.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float halfWidth = orthographicSize * Screen.width / Screen.height;
			float x = (position.x / Screen.width * 2 - 1) * halfWidth;
			float y = (position.y / Screen.height * 2 - 1) * orthographicSize;
			return new Vector3(x, y, position.z);
		}
	}

	public static class Screen
	{
		public static int width = 1920;
		public static int height = 1080;
	}

	public enum SystemLanguage { English, Russian }

	public static class Application
	{
		public static string loadedLevelName;
		public static string openedURL;
		public static bool isPlaying = true;
		public static SystemLanguage systemLanguage = SystemLanguage.English;

		/// <summary>
		/// Empties the scene: the host then builds the new scene's objects.
		/// </summary>
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			GameObject.scene.Clear();
		}

		public static void OpenURL(string url)
		{
			openedURL = url;
		}

		public static void Quit()
		{
			isPlaying = false;
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			values.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		/// <summary>
		/// The key that the host says is down this frame.
		/// </summary>
		public static KeyCode keyDown = KeyCode.None;

		public static bool GetKeyDown(KeyCode key)
		{
			return key == keyDown;
		}
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public class NotConvertedAttribute : Attribute { }
}
