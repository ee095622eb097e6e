// Stand-in for Unity's UI package, not the package: the images, texts, buttons and sliders that the
// game's scripts set. A change that a player would see is printed as one line.
namespace UnityEngine.UI
{
	public class Graphic : Component
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Image : Graphic
	{
		Sprite shownSprite;
		float fill = 1f;

		public Sprite sprite
		{
			get { return shownSprite; }
			set { if (shownSprite != value) Engine.Print(name + " sprite " + (value == null ? "none" : value.name)); shownSprite = value; }
		}

		public float fillAmount
		{
			get { return fill; }
			set { if (fill != value) Engine.Print(name + " fill " + value.ToString("0.##")); fill = value; }
		}
	}

	public class Text : Graphic
	{
		string shownText = "";

		public string text
		{
			get { return shownText; }
			set { if (shownText != value) Engine.Print(name + " text \"" + value + "\""); shownText = value; }
		}
	}

	public class Button : Component
	{
		bool canPress = true;

		public bool interactable
		{
			get { return canPress; }
			set { if (canPress != value) Engine.Print(name + (value ? " can be pressed" : " can't be pressed")); canPress = value; }
		}
	}

	public class Slider : Component
	{
		float shownValue = 1f;

		public float value
		{
			get { return shownValue; }
			set { if (shownValue != value) Engine.Print(name + " value " + value.ToString("0.##")); shownValue = value; }
		}
	}
}
