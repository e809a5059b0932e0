// Stand-in for Unity's UI (UnityEngine.UI): texts, images, sliders, canvas groups and effects keep the
// values they are given; a changed text is reported to the host, which may print it.
using System;

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = Color.white;
		public float alpha = 1f;
		// The fade is immediate: the alpha is the target one.
		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { this.alpha = alpha; }
	}


	public class Text : Graphic
	{
		string _text = "";
		public int fontSize = 14;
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

	public class RawImage : Graphic
	{
		public Texture texture;
	}

	public class Slider : Behaviour
	{
		public float maxValue = 1f;
		float _value;
		public float value
		{
			get { return _value; }
			set { _value = Mathf.Clamp(value, 0f, maxValue); }
		}
	}


	public class Shadow : Behaviour
	{
		public Color effectColor = new Color(0f, 0f, 0f, 0.5f);
	}
	public class Outline : Shadow { }
}

namespace UnityEngine
{
	public class CanvasGroup : Behaviour
	{
		public float alpha = 1f;
	}
}
