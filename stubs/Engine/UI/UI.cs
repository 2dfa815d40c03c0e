// Stand-in for Unity's UI (UnityEngine.UI and the UIBehaviour base of UnityEngine.EventSystems):
// plain holders of what the game's scripts set. Nothing is drawn. Not the engine.
using UnityEngine.EventSystems;

namespace UnityEngine.EventSystems
{
	public class UIBehaviour : MonoBehaviour
	{
	}
}

namespace UnityEngine.UI
{
	public class Graphic : UIBehaviour
	{
		public Color color { get; set; } = Color.white;
		public RectTransform rectTransform { get { return GetComponent<RectTransform>(); } }
	}

	public class MaskableGraphic : Graphic
	{
	}

	public class Text : MaskableGraphic
	{
		public string text { get; set; } = "";
	}

	public class Image : MaskableGraphic
	{
		public Sprite sprite { get; set; }
	}

	public class Selectable : UIBehaviour
	{
	}

	public class Button : Selectable
	{
	}

	public class InputField : Selectable
	{
		public string text { get; set; } = "";
	}

	public class Scrollbar : Selectable
	{
		public float value { get; set; }
	}
}
