// A stand-in for Unity's UI types, not the engine: only what the game's scripts call.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		string shown = string.Empty;
		public Color color = new Color (0, 0, 0);

		// Set to null, it reads back empty, as a UI Text does.
		public string text {
			get { return shown; }
			set { shown = value ?? string.Empty; }
		}
	}

	public class Image : Component
	{
		public Sprite sprite;
	}

	public class Button : Component
	{
	}

	public class Scrollbar : Component
	{
		public float value;
	}
}
