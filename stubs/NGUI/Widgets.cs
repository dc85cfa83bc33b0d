// Stand-in for NGUI (the Unity UI kit; global namespace like NGUI itself): the widgets UIWidget,
// UIBasicSprite, UISprite, UILabel and UITexture. They keep their state (colour, alpha, depth,
// size, pivot, sprite, text...) and do the size arithmetic their names say; nothing is drawn.
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// A rectangle of width × height placed on its transform at the pivot, with colour and depth.
/// </summary>
public class UIWidget : MonoBehaviour
{
	public enum Pivot
	{
		TopLeft,
		Top,
		TopRight,
		Left,
		Center,
		Right,
		BottomLeft,
		Bottom,
		BottomRight,
	}

	public delegate void OnDimensionsChanged();

	protected Color mColor = Color.white;
	protected Pivot mPivot = Pivot.Center;
	protected int mWidth = 100;
	protected int mHeight = 100;
	protected int mDepth = 0;
	protected Material mMat;
	protected bool mChanged = true;

	/// <summary>Keep a box collider on this object the size of the widget.</summary>
	public bool autoResizeBoxCollider = false;
	public OnDimensionsChanged onChange;

	public GameObject cachedGameObject { get { return gameObject; } }
	public Transform cachedTransform { get { return transform; } }

	public Color color
	{
		get { return mColor; }
		set
		{
			if (mColor != value)
			{
				mColor = value;
				MarkAsChanged();
			}
		}
	}

	public float alpha
	{
		get { return mColor.a; }
		set
		{
			if (mColor.a != value)
			{
				mColor.a = value;
				MarkAsChanged();
			}
		}
	}

	/// <summary>Own alpha times the alpha of the panel it sits in.</summary>
	public float finalAlpha
	{
		get
		{
			UIPanel p = panel;
			return p != null ? mColor.a * p.finalAlpha : mColor.a;
		}
	}

	public int depth
	{
		get { return mDepth; }
		set
		{
			if (mDepth != value)
			{
				mDepth = value;
				MarkAsChanged();
			}
		}
	}

	public virtual int minWidth { get { return 2; } }
	public virtual int minHeight { get { return 2; } }

	public int width
	{
		get { return mWidth; }
		set { SetDimensions(value, mHeight); }
	}

	public int height
	{
		get { return mHeight; }
		set { SetDimensions(mWidth, value); }
	}

	public Vector2 localSize { get { return new Vector2(mWidth, mHeight); } }

	public Pivot pivot
	{
		get { return mPivot; }
		set
		{
			if (mPivot != value)
			{
				mPivot = value;
				MarkAsChanged();
			}
		}
	}

	/// <summary>Where the pivot sits inside the rectangle: (0,0) bottom-left, (1,1) top-right.</summary>
	public Vector2 pivotOffset { get { return NGUIMath.GetPivotOffset(mPivot); } }

	/// <summary>Left, bottom, right and top edges in local space.</summary>
	public virtual Vector4 drawingDimensions
	{
		get
		{
			Vector2 offset = pivotOffset;
			float x0 = -offset.x * mWidth;
			float y0 = -offset.y * mHeight;
			return new Vector4(x0, y0, x0 + mWidth, y0 + mHeight);
		}
	}

	/// <summary>Bottom-left, top-left, top-right, bottom-right, in local space.</summary>
	public Vector3[] localCorners
	{
		get
		{
			Vector4 d = drawingDimensions;
			return new Vector3[]
			{
				new Vector3(d.x, d.y, 0f),
				new Vector3(d.x, d.w, 0f),
				new Vector3(d.z, d.w, 0f),
				new Vector3(d.z, d.y, 0f),
			};
		}
	}

	public Vector3[] worldCorners
	{
		get
		{
			Vector3[] corners = localCorners;
			Transform t = transform;
			for (int i = 0; i < 4; ++i) corners[i] = t.TransformPoint(corners[i]);
			return corners;
		}
	}

	public Vector3 localCenter
	{
		get
		{
			Vector4 d = drawingDimensions;
			return new Vector3((d.x + d.z) * 0.5f, (d.y + d.w) * 0.5f, 0f);
		}
	}

	public virtual Vector4 border { get { return Vector4.zero; } }

	public virtual Material material
	{
		get { return mMat; }
		set
		{
			if (mMat != value)
			{
				mMat = value;
				MarkAsChanged();
			}
		}
	}

	public virtual Texture mainTexture
	{
		get
		{
			Material mat = material;
			return mat != null ? mat.mainTexture : null;
		}
		set
		{
			Material mat = material;
			if (mat != null)
			{
				mat.mainTexture = value;
				MarkAsChanged();
			}
		}
	}

	/// <summary>The nearest panel up the hierarchy.</summary>
	public UIPanel panel { get { return NGUITools.FindInParents<UIPanel>(gameObject); } }

	public bool isVisible
	{
		get { return enabled && gameObject != null && gameObject.activeInHierarchy && finalAlpha > 0.001f; }
	}

	public bool hasChanged { get { return mChanged; } }

	public void SetDimensions(int w, int h)
	{
		if (w < minWidth) w = minWidth;
		if (h < minHeight) h = minHeight;
		if (w == mWidth && h == mHeight) return;
		mWidth = w;
		mHeight = h;
		MarkAsChanged();
		if (autoResizeBoxCollider) ResizeCollider();
		if (onChange != null) onChange();
	}

	/// <summary>Places the rectangle: x, y is its bottom-left corner in the parent's space.</summary>
	public virtual void SetRect(float x, float y, float w, float h)
	{
		Vector2 po = pivotOffset;
		Vector3 pos = transform.localPosition;
		pos.x = Mathf.Floor(x + w * po.x + 0.5f);
		pos.y = Mathf.Floor(y + h * po.y + 0.5f);
		transform.localPosition = pos;
		SetDimensions(Mathf.FloorToInt(w + 0.5f), Mathf.FloorToInt(h + 0.5f));
	}

	public virtual void MarkAsChanged()
	{
		mChanged = true;
	}

	/// <summary>Sizes the box collider on this object to the widget.</summary>
	public void ResizeCollider()
	{
		if (enabled && gameObject != null && gameObject.activeInHierarchy)
		{
			NGUITools.UpdateWidgetCollider(gameObject);
		}
	}

	/// <summary>Whole-number position and a unit scale (keeping the sign).</summary>
	public virtual void MakePixelPerfect()
	{
		Transform t = transform;
		Vector3 pos = t.localPosition;
		pos.x = Mathf.Round(pos.x);
		pos.y = Mathf.Round(pos.y);
		pos.z = Mathf.Round(pos.z);
		t.localPosition = pos;
		Vector3 ls = t.localScale;
		t.localScale = new Vector3(Mathf.Sign(ls.x), Mathf.Sign(ls.y), 1f);
	}

	protected virtual void OnEnable()
	{
		mChanged = true;
	}
}

/// <summary>
/// Shared part of UISprite and UITexture: how the image fills the rectangle.
/// </summary>
public abstract class UIBasicSprite : UIWidget
{
	public enum Type
	{
		Simple,
		Sliced,
		Tiled,
		Filled,
		Advanced,
	}

	public enum FillDirection
	{
		Horizontal,
		Vertical,
		Radial90,
		Radial180,
		Radial360,
	}

	public enum AdvancedType
	{
		Invisible,
		Sliced,
		Tiled,
	}

	public enum Flip
	{
		Nothing,
		Horizontally,
		Vertically,
		Both,
	}

	protected Type mType = Type.Simple;
	protected FillDirection mFillDirection = FillDirection.Radial360;
	protected float mFillAmount = 1f;
	protected bool mInvert = false;
	protected Flip mFlip = Flip.Nothing;
	public AdvancedType centerType = AdvancedType.Sliced;

	public virtual Type type
	{
		get { return mType; }
		set
		{
			if (mType != value)
			{
				mType = value;
				MarkAsChanged();
			}
		}
	}

	public Flip flip
	{
		get { return mFlip; }
		set
		{
			if (mFlip != value)
			{
				mFlip = value;
				MarkAsChanged();
			}
		}
	}

	public FillDirection fillDirection
	{
		get { return mFillDirection; }
		set
		{
			if (mFillDirection != value)
			{
				mFillDirection = value;
				MarkAsChanged();
			}
		}
	}

	/// <summary>0 to 1, the part of a Filled sprite that shows.</summary>
	public float fillAmount
	{
		get { return mFillAmount; }
		set
		{
			float val = Mathf.Clamp01(value);
			if (mFillAmount != val)
			{
				mFillAmount = val;
				MarkAsChanged();
			}
		}
	}

	/// <summary>Fill from the other side.</summary>
	public bool invert
	{
		get { return mInvert; }
		set
		{
			if (mInvert != value)
			{
				mInvert = value;
				MarkAsChanged();
			}
		}
	}

	public bool hasBorder
	{
		get
		{
			Vector4 b = border;
			return b.x != 0f || b.y != 0f || b.z != 0f || b.w != 0f;
		}
	}

	public virtual float pixelSize { get { return 1f; } }

	/// <summary>A sliced sprite is never narrower than its left and right borders.</summary>
	public override int minWidth
	{
		get
		{
			if (mType == Type.Sliced || mType == Type.Advanced)
			{
				Vector4 b = border * pixelSize;
				return Mathf.Max(base.minWidth, Mathf.RoundToInt(b.x + b.z));
			}
			return base.minWidth;
		}
	}

	public override int minHeight
	{
		get
		{
			if (mType == Type.Sliced || mType == Type.Advanced)
			{
				Vector4 b = border * pixelSize;
				return Mathf.Max(base.minHeight, Mathf.RoundToInt(b.y + b.w));
			}
			return base.minHeight;
		}
	}
}

/// <summary>
/// A sprite from an atlas, found by name in the atlas's sprite list.
/// </summary>
public class UISprite : UIBasicSprite
{
	protected UIAtlas mAtlas;
	protected string mSpriteName;
	protected UISpriteData mSprite;

	public UIAtlas atlas
	{
		get { return mAtlas; }
		set
		{
			if (mAtlas != value)
			{
				mAtlas = value;
				mSprite = null;
				// A sprite without a name takes the atlas's first sprite, as in the editor.
				if (string.IsNullOrEmpty(mSpriteName) && mAtlas != null && mAtlas.spriteList.Count > 0)
				{
					mSprite = mAtlas.spriteList[0];
					mSpriteName = mSprite.name;
				}
				MarkAsChanged();
			}
		}
	}

	public string spriteName
	{
		get { return mSpriteName; }
		set
		{
			if (string.IsNullOrEmpty(value))
			{
				if (string.IsNullOrEmpty(mSpriteName)) return;
				mSpriteName = "";
				mSprite = null;
				MarkAsChanged();
			}
			else if (mSpriteName != value)
			{
				mSpriteName = value;
				mSprite = null;
				MarkAsChanged();
			}
		}
	}

	public bool isValid { get { return GetAtlasSprite() != null; } }

	/// <summary>The atlas entry named by spriteName, or null.</summary>
	public UISpriteData GetAtlasSprite()
	{
		if (mSprite == null && mAtlas != null && !string.IsNullOrEmpty(mSpriteName))
		{
			mSprite = mAtlas.GetSprite(mSpriteName);
		}
		return mSprite;
	}

	public override Material material
	{
		get { return mAtlas != null ? mAtlas.spriteMaterial : mMat; }
	}

	public override Texture mainTexture
	{
		get { return mAtlas != null ? mAtlas.texture : base.mainTexture; }
	}

	public override float pixelSize { get { return mAtlas != null ? mAtlas.pixelSize : 1f; } }

	/// <summary>Left, bottom, right, top borders of the atlas sprite.</summary>
	public override Vector4 border
	{
		get
		{
			UISpriteData sp = GetAtlasSprite();
			if (sp == null) return base.border;
			return new Vector4(sp.borderLeft, sp.borderBottom, sp.borderRight, sp.borderTop);
		}
	}

	/// <summary>
	/// Sizes the widget to the sprite's own pixels (with padding); sliced and tiled sprites with
	/// borders keep the size they were given.
	/// </summary>
	public override void MakePixelPerfect()
	{
		if (!isValid) return;
		base.MakePixelPerfect();
		if (mType == Type.Tiled) return;

		UISpriteData sp = GetAtlasSprite();
		if (mType == Type.Simple || mType == Type.Filled || !sp.hasBorder)
		{
			int x = Mathf.RoundToInt(pixelSize * (sp.width + sp.paddingLeft + sp.paddingRight));
			int y = Mathf.RoundToInt(pixelSize * (sp.height + sp.paddingTop + sp.paddingBottom));
			SetDimensions(x, y);
		}
	}
}

/// <summary>
/// A whole texture (or a uvRect part of it) drawn in the rectangle.
/// </summary>
public class UITexture : UIBasicSprite
{
	protected Texture mTexture;
	protected Shader mShader;
	protected Rect mRect = new Rect(0f, 0f, 1f, 1f);
	protected Vector4 mBorder = Vector4.zero;

	public override Texture mainTexture
	{
		get
		{
			if (mTexture != null) return mTexture;
			return mMat != null ? mMat.mainTexture : null;
		}
		set
		{
			if (mTexture != value)
			{
				mTexture = value;
				MarkAsChanged();
			}
		}
	}

	public Shader shader
	{
		get { return mMat != null ? mMat.shader : mShader; }
		set
		{
			if (mShader != value)
			{
				mShader = value;
				MarkAsChanged();
			}
		}
	}

	public Rect uvRect
	{
		get { return mRect; }
		set
		{
			if (mRect != value)
			{
				mRect = value;
				MarkAsChanged();
			}
		}
	}

	public override Vector4 border { get { return mBorder; } }

	public void SetBorder(Vector4 value)
	{
		if (mBorder != value)
		{
			mBorder = value;
			MarkAsChanged();
		}
	}

	/// <summary>Sizes the widget to the texture's pixels (the uvRect part of them).</summary>
	public override void MakePixelPerfect()
	{
		base.MakePixelPerfect();
		if (mType == Type.Tiled) return;

		Texture tex = mainTexture;
		if (tex == null) return;
		if (mType == Type.Simple || mType == Type.Filled || !hasBorder)
		{
			int w = Mathf.RoundToInt(tex.width * mRect.width);
			int h = Mathf.RoundToInt(tex.height * mRect.height);
			SetDimensions(w, h);
		}
	}
}

/// <summary>
/// Text in a bitmap font. The printed size is worked out from the characters: a wide (CJK)
/// character is fontSize wide, any other half that, plus spacingX; a line is fontSize + spacingY
/// high. Overflow decides what follows the text: ResizeFreely takes the printed size, ResizeHeight
/// wraps at the width and takes the height, the other two keep the box.
/// </summary>
public class UILabel : UIWidget
{
	public enum Effect
	{
		None,
		Shadow,
		Outline,
		Outline8,
	}

	public enum Overflow
	{
		ShrinkContent,
		ClampContent,
		ResizeFreely,
		ResizeHeight,
	}

	static readonly Regex sSymbols = new Regex(@"\[(?:[0-9a-fA-F]{6}|[0-9a-fA-F]{8}|-|/?[bius]|/?sub|/?sup|/?c|/?url(?:=[^\]]*)?)\]");

	protected string mText = "";
	protected UIFont mFont;
	protected int mFontSize = 16;
	protected FontStyle mFontStyle = FontStyle.Normal;
	protected Overflow mOverflow = Overflow.ShrinkContent;
	protected Effect mEffectStyle = Effect.None;
	protected Color mEffectColor = Color.black;
	protected Vector2 mEffectDistance = Vector2.one;
	protected int mSpacingX = 0;
	protected int mSpacingY = 0;
	protected int mMaxLineCount = 0;
	protected bool mEncoding = true;
	protected bool mMultiline = true;
	protected Vector2 mPrintedSize = Vector2.zero;
	protected string mProcessedText = "";
	protected float mScale = 1f;
	bool mProcessing;

	public string text
	{
		get { return mText; }
		set
		{
			string val = value ?? "";
			if (mText != val)
			{
				mText = val;
				MarkAsChanged();
			}
		}
	}

	public UIFont bitmapFont
	{
		get { return mFont; }
		set
		{
			if (mFont != value)
			{
				mFont = value;
				MarkAsChanged();
			}
		}
	}

	public override Material material
	{
		get { return mFont != null ? mFont.material : mMat; }
	}

	public int fontSize
	{
		get { return mFontSize; }
		set
		{
			int val = Mathf.Clamp(value, 0, 256);
			if (mFontSize != val)
			{
				mFontSize = val;
				MarkAsChanged();
			}
		}
	}

	public FontStyle fontStyle
	{
		get { return mFontStyle; }
		set
		{
			if (mFontStyle != value)
			{
				mFontStyle = value;
				MarkAsChanged();
			}
		}
	}

	public Overflow overflowMethod
	{
		get { return mOverflow; }
		set
		{
			if (mOverflow != value)
			{
				mOverflow = value;
				MarkAsChanged();
			}
		}
	}

	public Effect effectStyle
	{
		get { return mEffectStyle; }
		set
		{
			if (mEffectStyle != value)
			{
				mEffectStyle = value;
				MarkAsChanged();
			}
		}
	}

	public Color effectColor
	{
		get { return mEffectColor; }
		set
		{
			if (mEffectColor != value)
			{
				mEffectColor = value;
				if (mEffectStyle != Effect.None) MarkAsChanged();
			}
		}
	}

	public Vector2 effectDistance
	{
		get { return mEffectDistance; }
		set
		{
			if (mEffectDistance != value)
			{
				mEffectDistance = value;
				MarkAsChanged();
			}
		}
	}

	public int spacingX
	{
		get { return mSpacingX; }
		set
		{
			if (mSpacingX != value)
			{
				mSpacingX = value;
				MarkAsChanged();
			}
		}
	}

	public int spacingY
	{
		get { return mSpacingY; }
		set
		{
			if (mSpacingY != value)
			{
				mSpacingY = value;
				MarkAsChanged();
			}
		}
	}

	/// <summary>At most this many lines are printed; 0 is no limit.</summary>
	public int maxLineCount
	{
		get { return mMaxLineCount; }
		set
		{
			if (mMaxLineCount != value)
			{
				mMaxLineCount = Mathf.Max(value, 0);
				mMultiline = mMaxLineCount != 1;
				MarkAsChanged();
			}
		}
	}

	public bool multiLine
	{
		get { return mMaxLineCount != 1; }
		set
		{
			if ((mMaxLineCount != 1) != value)
			{
				mMaxLineCount = value ? 0 : 1;
				MarkAsChanged();
			}
		}
	}

	/// <summary>[rrggbb], [-], [b] ... are style marks rather than text.</summary>
	public bool supportEncoding
	{
		get { return mEncoding; }
		set
		{
			if (mEncoding != value)
			{
				mEncoding = value;
				MarkAsChanged();
			}
		}
	}

	/// <summary>Size the text takes when printed, in local units.</summary>
	public Vector2 printedSize { get { return mPrintedSize; } }

	/// <summary>The text as printed: marks removed, wrapped and cut to the lines that fit.</summary>
	public string processedText { get { return mProcessedText; } }

	/// <summary>Font size after ShrinkContent has shrunk the text to fit.</summary>
	public int finalFontSize { get { return Mathf.RoundToInt(mFontSize * mScale); } }

	public override void MarkAsChanged()
	{
		base.MarkAsChanged();
		ProcessText();
	}

	/// <summary>Prints the text and fits the widget to it as overflowMethod says.</summary>
	public void ProcessText()
	{
		if (mProcessing) return;
		mProcessing = true;

		string plain = mEncoding ? sSymbols.Replace(mText, "") : mText;
		float lineHeight = mFontSize + mSpacingY;
		bool wrap = mOverflow != Overflow.ResizeFreely;
		List<string> lines = new List<string>();
		string[] paragraphs = plain.Split('\n');
		for (int i = 0; i < paragraphs.Length; ++i)
		{
			if (wrap && mMultiline) WrapLine(paragraphs[i], mWidth, lines);
			else lines.Add(paragraphs[i]);
		}
		if (!mMultiline && lines.Count > 1)
		{
			string joined = string.Join(" ", lines.ToArray());
			lines.Clear();
			lines.Add(joined);
		}
		if (mMaxLineCount > 0 && lines.Count > mMaxLineCount)
		{
			lines.RemoveRange(mMaxLineCount, lines.Count - mMaxLineCount);
		}
		if (mOverflow == Overflow.ClampContent)
		{
			int fit = Mathf.Max(1, Mathf.FloorToInt((mHeight + mSpacingY) / Mathf.Max(1f, lineHeight)));
			if (lines.Count > fit) lines.RemoveRange(fit, lines.Count - fit);
		}

		float maxWidth = 0f;
		for (int i = 0; i < lines.Count; ++i) maxWidth = Mathf.Max(maxWidth, LineWidth(lines[i]));
		float textHeight = lines.Count * lineHeight - mSpacingY;
		if (textHeight < 0f) textHeight = 0f;

		mScale = 1f;
		if (mOverflow == Overflow.ShrinkContent && maxWidth > 0f && textHeight > 0f)
		{
			mScale = Mathf.Min(1f, Mathf.Min(mWidth / maxWidth, mHeight / textHeight));
		}
		mPrintedSize = new Vector2(maxWidth * mScale, textHeight * mScale);
		mProcessedText = string.Join("\n", lines.ToArray());

		if (mOverflow == Overflow.ResizeFreely)
		{
			mWidth = Mathf.Max(minWidth, Mathf.CeilToInt(mPrintedSize.x));
			mHeight = Mathf.Max(minHeight, Mathf.CeilToInt(mPrintedSize.y));
		}
		else if (mOverflow == Overflow.ResizeHeight)
		{
			mHeight = Mathf.Max(minHeight, Mathf.CeilToInt(mPrintedSize.y));
		}
		if (autoResizeBoxCollider) ResizeCollider();
		mProcessing = false;
	}

	float CharWidth(char c)
	{
		// CJK, full-width forms and the like are square; Latin letters, digits and signs are half.
		bool wide = c >= 0x1100 && (c <= 0x115F || (c >= 0x2E80 && c <= 0xA4CF) || (c >= 0xAC00 && c <= 0xD7A3)
			|| (c >= 0xF900 && c <= 0xFAFF) || (c >= 0xFE30 && c <= 0xFE4F) || (c >= 0xFF00 && c <= 0xFF60)
			|| (c >= 0xFFE0 && c <= 0xFFE6));
		return wide ? mFontSize : mFontSize * 0.5f;
	}

	float LineWidth(string line)
	{
		if (line.Length == 0) return 0f;
		float w = 0f;
		for (int i = 0; i < line.Length; ++i) w += CharWidth(line[i]);
		return w + mSpacingX * (line.Length - 1);
	}

	void WrapLine(string line, int maxWidth, List<string> lines)
	{
		StringBuilder sb = new StringBuilder();
		float w = 0f;
		for (int i = 0; i < line.Length; ++i)
		{
			float cw = CharWidth(line[i]) + (sb.Length > 0 ? mSpacingX : 0);
			if (sb.Length > 0 && w + cw > maxWidth)
			{
				lines.Add(sb.ToString());
				sb.Length = 0;
				w = 0f;
				cw = CharWidth(line[i]);
			}
			sb.Append(line[i]);
			w += cw;
		}
		lines.Add(sb.ToString());
	}

	/// <summary>Prints the text again and rounds position and scale.</summary>
	public override void MakePixelPerfect()
	{
		ProcessText();
		base.MakePixelPerfect();
	}
}
