// Stand-in for the Unity engine's UI components; SceneManagement is named by PlayerControl and holds nothing it calls.
namespace UnityEngine.UI
{
	public class Button : Component
	{
		public bool interactable = true;
	}

	public class Image : Component
	{
		public Sprite sprite;
	}

	public class Text : Component
	{
		public string text;
	}
}

namespace UnityEngine.SceneManagement { }
