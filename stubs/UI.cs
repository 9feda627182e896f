// Stand-in for UnityEngine.UI's Graphic, Text, Image, Button and Slider: what the scripts in src/
// set and read. Nothing is drawn; a host reads the values.
namespace UnityEngine.UI {

	public class Graphic : MonoBehaviour {
		public Color color = Color.white;

		public RectTransform rectTransform { get { return (RectTransform)transform; } }
	}

	public class Text : Graphic {
		public string text = string.Empty;
	}

	public class Image : Graphic {
		public Sprite sprite;
	}

	public class Button : MonoBehaviour {
	}

	public class Slider : MonoBehaviour {
		public float value;
	}
}
