// Stand-in for NGUI (the Unity UI kit; global namespace like NGUI itself): the controls the game
// adds — UIButtonColor and UIButtonScale (tween the colour / scale on OnHover and OnPress
// messages), UIInput (a text field bound to a UILabel) and UIProgressBar / UIScrollBar (a value
// from 0 to 1). With no real input, their events come from UICamera.Notify or a test.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Tints tweenTarget's widget: hover and pressed colours, back to its own colour on release.
/// </summary>
public class UIButtonColor : MonoBehaviour
{
	public enum State
	{
		Normal,
		Hover,
		Pressed,
		Disabled,
	}

	public GameObject tweenTarget;
	public Color hover = new Color(225f / 255f, 200f / 255f, 150f / 255f, 1f);
	public Color pressed = new Color(183f / 255f, 163f / 255f, 123f / 255f, 1f);
	public Color disabledColor = Color.grey;
	public float duration = 0.2f;

	protected Color mDefaultColor;
	protected bool mInitDone = false;
	protected UIWidget mWidget;
	protected State mState = State.Normal;

	public State state
	{
		get { return mState; }
		set { SetState(value, false); }
	}

	/// <summary>The widget's colour when the button was set up.</summary>
	public Color defaultColor
	{
		get
		{
			if (!mInitDone) OnInit();
			return mDefaultColor;
		}
		set
		{
			if (!mInitDone) OnInit();
			mDefaultColor = value;
		}
	}

	public virtual bool isEnabled
	{
		get { return enabled; }
		set { enabled = value; }
	}

	/// <summary>Takes the widget's current colour as the normal one.</summary>
	public void ResetDefaultColor()
	{
		if (!mInitDone) OnInit();
		if (mWidget != null) mDefaultColor = mWidget.color;
	}

	protected virtual void OnInit()
	{
		mInitDone = true;
		if (tweenTarget == null) tweenTarget = gameObject;
		mWidget = tweenTarget.GetComponent<UIWidget>();
		mDefaultColor = mWidget != null ? mWidget.color : Color.white;
	}

	protected virtual void Awake()
	{
		if (!mInitDone) OnInit();
	}

	protected virtual void OnDisable()
	{
		if (mInitDone && tweenTarget != null)
		{
			SetState(State.Normal, true);
			TweenColor tc = tweenTarget.GetComponent<TweenColor>();
			if (tc != null)
			{
				tc.value = mDefaultColor;
				tc.enabled = false;
			}
		}
	}

	protected virtual void OnHover(bool isOver)
	{
		if (isEnabled) SetState(isOver ? State.Hover : State.Normal, false);
	}

	protected virtual void OnPress(bool isPressed)
	{
		if (isEnabled) SetState(isPressed ? State.Pressed : State.Normal, false);
	}

	protected virtual void OnDragOver()
	{
		if (isEnabled) SetState(State.Pressed, false);
	}

	protected virtual void OnDragOut()
	{
		if (isEnabled) SetState(State.Normal, false);
	}

	public virtual void SetState(State state, bool instant)
	{
		if (!mInitDone) OnInit();
		if (mState == state) return;
		mState = state;
		UpdateColor(instant);
	}

	public void UpdateColor(bool instant)
	{
		if (tweenTarget == null) return;
		Color c;
		switch (mState)
		{
			case State.Hover: c = hover; break;
			case State.Pressed: c = pressed; break;
			case State.Disabled: c = disabledColor; break;
			default: c = mDefaultColor; break;
		}
		TweenColor tc = TweenColor.Begin(tweenTarget, duration, c);
		if (instant)
		{
			tc.value = tc.to;
			tc.enabled = false;
		}
	}
}

/// <summary>
/// Scales tweenTarget by hover / pressed (times its own scale) and back on release.
/// </summary>
public class UIButtonScale : MonoBehaviour
{
	public Transform tweenTarget;
	public Vector3 hover = new Vector3(1.1f, 1.1f, 1.1f);
	public Vector3 pressed = new Vector3(1.05f, 1.05f, 1.05f);
	public float duration = 0.2f;

	Vector3 mScale;
	bool mStarted = false;

	protected virtual void Start()
	{
		if (!mStarted)
		{
			mStarted = true;
			if (tweenTarget == null) tweenTarget = transform;
			mScale = tweenTarget.localScale;
		}
	}

	protected virtual void OnDisable()
	{
		if (mStarted && tweenTarget != null)
		{
			TweenScale tc = tweenTarget.GetComponent<TweenScale>();
			if (tc != null)
			{
				tc.value = mScale;
				tc.enabled = false;
			}
		}
	}

	protected virtual void OnPress(bool isPressed)
	{
		if (!enabled) return;
		if (!mStarted) Start();
		Vector3 target = isPressed ? Vector3.Scale(mScale, pressed)
			: (UICamera.hoveredObject == gameObject ? Vector3.Scale(mScale, hover) : mScale);
		TweenScale.Begin(tweenTarget.gameObject, duration, target).method = UITweener.Method.EaseInOut;
	}

	protected virtual void OnHover(bool isOver)
	{
		if (!enabled) return;
		if (!mStarted) Start();
		TweenScale.Begin(tweenTarget.gameObject, duration, isOver ? Vector3.Scale(mScale, hover) : mScale).method = UITweener.Method.EaseInOut;
	}
}

/// <summary>
/// A text field: value is what was entered, shown on label (as stars for a password), or
/// defaultText in the label's own colour while empty. onChange runs when value changes.
/// characterLimit only stops typing; setting value is not cut.
/// </summary>
public class UIInput : MonoBehaviour
{
	public enum InputType
	{
		Standard,
		AutoCorrect,
		Password,
	}

	public enum OnReturnKey
	{
		Default,
		Submit,
		NewLine,
	}

	/// <summary>The input whose onChange / onSubmit is running.</summary>
	public static UIInput current;
	/// <summary>The input being typed in.</summary>
	public static UIInput selection;

	public UILabel label;
	public InputType inputType = InputType.Standard;
	public OnReturnKey onReturnKey = OnReturnKey.Default;
	public int characterLimit = 0;
	public Color activeTextColor = Color.white;
	public Color caretColor = new Color(1f, 1f, 1f, 0.8f);
	public Color selectionColor = new Color(1f, 223f / 255f, 141f / 255f, 0.5f);
	public List<EventDelegate> onSubmit = new List<EventDelegate>();
	public List<EventDelegate> onChange = new List<EventDelegate>();

	protected string mValue = "";
	protected string mDefaultText = "";
	protected Color mDefaultColor = Color.white;
	protected UILabel mInitLabel;

	public string defaultText
	{
		get
		{
			Init();
			return mDefaultText;
		}
		set
		{
			Init();
			mDefaultText = value ?? "";
			UpdateLabel();
		}
	}

	public string value
	{
		get { return mValue; }
		set { Set(value, true); }
	}

	public bool isSelected
	{
		get { return selection == this; }
		set
		{
			if (value)
			{
				if (selection != this)
				{
					selection = this;
					UICamera.selectedObject = gameObject;
					UpdateLabel();
				}
			}
			else if (selection == this)
			{
				selection = null;
				if (UICamera.selectedObject == gameObject) UICamera.selectedObject = null;
				UpdateLabel();
			}
		}
	}

	/// <summary>Sets the text; notify runs onChange when it changed.</summary>
	public void Set(string text, bool notify)
	{
		Init();
		text = text ?? "";
		if (mValue == text) return;
		mValue = text;
		UpdateLabel();
		if (notify) ExecuteOnChange();
	}

	/// <summary>Types text at the end, as far as characterLimit allows.</summary>
	public void Insert(string text)
	{
		if (string.IsNullOrEmpty(text)) return;
		string val = mValue + text;
		if (characterLimit > 0 && val.Length > characterLimit)
		{
			val = val.Substring(0, Mathf.Max(mValue.Length, characterLimit));
		}
		Set(val, true);
	}

	/// <summary>Runs onSubmit, as the return key does.</summary>
	public void Submit()
	{
		if (current != null) return;
		current = this;
		EventDelegate.Execute(onSubmit);
		current = null;
	}

	public void RemoveFocus()
	{
		isSelected = false;
	}

	protected void ExecuteOnChange()
	{
		if (current != null) return;
		current = this;
		EventDelegate.Execute(onChange);
		current = null;
	}

	/// <summary>Takes the label's text and colour as the default when a label is first seen.</summary>
	protected void Init()
	{
		if (label != null && mInitLabel != label)
		{
			mInitLabel = label;
			mDefaultText = label.text;
			mDefaultColor = label.color;
		}
	}

	public void UpdateLabel()
	{
		if (label == null) return;
		Init();
		if (string.IsNullOrEmpty(mValue) && !isSelected)
		{
			label.text = mDefaultText;
			label.color = mDefaultColor;
		}
		else
		{
			label.text = inputType == InputType.Password ? new string('*', mValue.Length) : mValue;
			label.color = activeTextColor;
		}
	}

	protected virtual void Start()
	{
		UpdateLabel();
	}

	protected virtual void OnDisable()
	{
		if (selection == this) RemoveFocus();
	}
}

/// <summary>
/// A value from 0 to 1 (stepped when numberOfSteps > 1), shown by sizing foregroundWidget.
/// </summary>
public class UIProgressBar : MonoBehaviour
{
	public enum FillDirection
	{
		LeftToRight,
		RightToLeft,
		BottomToTop,
		TopToBottom,
	}

	public static UIProgressBar current;

	public UIWidget foregroundWidget;
	public UIWidget backgroundWidget;
	public FillDirection fillDirection = FillDirection.LeftToRight;
	public int numberOfSteps = 0;
	public List<EventDelegate> onChange = new List<EventDelegate>();

	protected float mValue = 1f;

	public float value
	{
		get
		{
			if (numberOfSteps > 1) return Mathf.Round(mValue * (numberOfSteps - 1)) / (numberOfSteps - 1);
			return mValue;
		}
		set { Set(value, true); }
	}

	public float alpha
	{
		get
		{
			if (foregroundWidget != null) return foregroundWidget.alpha;
			if (backgroundWidget != null) return backgroundWidget.alpha;
			return 1f;
		}
		set
		{
			if (foregroundWidget != null) foregroundWidget.alpha = value;
			if (backgroundWidget != null) backgroundWidget.alpha = value;
		}
	}

	public bool isHorizontal
	{
		get { return fillDirection == FillDirection.LeftToRight || fillDirection == FillDirection.RightToLeft; }
	}

	public bool isInverted
	{
		get { return fillDirection == FillDirection.RightToLeft || fillDirection == FillDirection.TopToBottom; }
	}

	protected void Set(float val, bool notify)
	{
		val = Mathf.Clamp01(val);
		if (mValue == val) return;
		float before = value;
		mValue = val;
		ForceUpdate();
		if (notify && current == null && before != value)
		{
			current = this;
			EventDelegate.Execute(onChange);
			current = null;
		}
	}

	/// <summary>Shows the value on the foreground widget.</summary>
	public virtual void ForceUpdate()
	{
		if (foregroundWidget == null) return;
		UIBasicSprite sprite = foregroundWidget as UIBasicSprite;
		if (sprite != null && sprite.type == UIBasicSprite.Type.Filled)
		{
			sprite.fillDirection = isHorizontal ? UIBasicSprite.FillDirection.Horizontal : UIBasicSprite.FillDirection.Vertical;
			sprite.invert = isInverted;
			sprite.fillAmount = value;
		}
		else if (backgroundWidget != null)
		{
			if (isHorizontal) foregroundWidget.width = Mathf.RoundToInt(backgroundWidget.width * value);
			else foregroundWidget.height = Mathf.RoundToInt(backgroundWidget.height * value);
		}
	}

	protected virtual void Start()
	{
		ForceUpdate();
	}
}

/// <summary>
/// A scroll bar: value is the scroll position, barSize the part of the content that shows; the
/// foreground (thumb) is sized and placed inside the background from them.
/// </summary>
public class UIScrollBar : UIProgressBar
{
	protected float mSize = 1f;

	public float barSize
	{
		get { return mSize; }
		set
		{
			float val = Mathf.Clamp01(value);
			if (mSize != val)
			{
				mSize = val;
				ForceUpdate();
				if (current == null)
				{
					current = this;
					EventDelegate.Execute(onChange);
					current = null;
				}
			}
		}
	}

	public override void ForceUpdate()
	{
		if (foregroundWidget == null || backgroundWidget == null) return;
		float v = isInverted ? 1f - value : value;
		if (isHorizontal)
		{
			int bg = backgroundWidget.width;
			int w = Mathf.Max(foregroundWidget.minWidth, Mathf.RoundToInt(bg * mSize));
			foregroundWidget.width = w;
			Vector3 pos = foregroundWidget.transform.localPosition;
			pos.x = backgroundWidget.transform.localPosition.x - bg * 0.5f + w * 0.5f + (bg - w) * v;
			foregroundWidget.transform.localPosition = pos;
		}
		else
		{
			int bg = backgroundWidget.height;
			int h = Mathf.Max(foregroundWidget.minHeight, Mathf.RoundToInt(bg * mSize));
			foregroundWidget.height = h;
			Vector3 pos = foregroundWidget.transform.localPosition;
			// Value 0 is the top of a vertical bar.
			pos.y = backgroundWidget.transform.localPosition.y + bg * 0.5f - h * 0.5f - (bg - h) * v;
			foregroundWidget.transform.localPosition = pos;
		}
	}
}
