// Stand-in for Unity's UI (UnityEngine.UI): texts, images, sliders, canvas groups and effects keep the
// values they are given; a changed text is reported to the host, which may print it.
using System;

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = Color.white;
		public Material material;
		public bool raycastTarget = true;
		public float alpha = 1f;
		// The fade is immediate: the alpha is the target one.
		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { this.alpha = alpha; }
		public void CrossFadeColor(Color target, float duration, bool ignoreTimeScale, bool useAlpha) { color = target; }
	}
	public class MaskableGraphic : Graphic { }

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public class Font : Object { }

	public class Text : MaskableGraphic
	{
		string _text = "";
		public int fontSize = 14;
		public Font font;
		public TextAnchor alignment;
		public string text
		{
			get { return _text; }
			set
			{
				if (_text == value) return;
				_text = value ?? "";
				Driver.TextChanged(this);
			}
		}
	}

	public class RawImage : MaskableGraphic
	{
		public Texture texture;
	}

	public class Image : MaskableGraphic
	{
		public Sprite sprite;
		public float fillAmount = 1f;
	}

	public class Slider : Behaviour
	{
		public float minValue, maxValue = 1f;
		public bool wholeNumbers;
		float _value;
		public float value
		{
			get { return _value; }
			set { _value = Mathf.Clamp(wholeNumbers ? Mathf.Round(value) : value, minValue, maxValue); }
		}
	}

	public class Button : Behaviour { public bool interactable = true; }

	public class BaseMeshEffect : Behaviour { }
	public class Shadow : BaseMeshEffect
	{
		public Color effectColor = new Color(0f, 0f, 0f, 0.5f);
		public Vector2 effectDistance = new Vector2(1f, -1f);
	}
	public class Outline : Shadow { }
}

namespace UnityEngine
{
	public class CanvasGroup : Behaviour
	{
		public float alpha = 1f;
		public bool interactable = true, blocksRaycasts = true;
	}
}
