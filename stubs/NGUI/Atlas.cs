// Stand-in for NGUI (the Unity UI kit; global namespace like NGUI itself): the assets a widget
// draws from — UIAtlas (a material and a list of named UISpriteData rectangles) and UIFont.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One sprite of an atlas: its rectangle in the atlas texture, its nine-slice borders and the
/// transparent padding trimmed from around it.
/// </summary>
[Serializable]
public class UISpriteData
{
	public string name = "Sprite";
	public int x = 0;
	public int y = 0;
	public int width = 0;
	public int height = 0;

	public int borderLeft = 0;
	public int borderRight = 0;
	public int borderTop = 0;
	public int borderBottom = 0;

	public int paddingLeft = 0;
	public int paddingRight = 0;
	public int paddingTop = 0;
	public int paddingBottom = 0;

	public bool hasBorder { get { return (borderLeft | borderRight | borderTop | borderBottom) != 0; } }
	public bool hasPadding { get { return (paddingLeft | paddingRight | paddingTop | paddingBottom) != 0; } }

	public void SetRect(int x, int y, int width, int height)
	{
		this.x = x;
		this.y = y;
		this.width = width;
		this.height = height;
	}

	public void SetPadding(int left, int bottom, int right, int top)
	{
		paddingLeft = left;
		paddingBottom = bottom;
		paddingRight = right;
		paddingTop = top;
	}

	public void SetBorder(int left, int bottom, int right, int top)
	{
		borderLeft = left;
		borderBottom = bottom;
		borderRight = right;
		borderTop = top;
	}

	public void CopyFrom(UISpriteData sd)
	{
		name = sd.name;
		SetRect(sd.x, sd.y, sd.width, sd.height);
		SetBorder(sd.borderLeft, sd.borderBottom, sd.borderRight, sd.borderTop);
		SetPadding(sd.paddingLeft, sd.paddingBottom, sd.paddingRight, sd.paddingTop);
	}
}

/// <summary>
/// A texture holding many sprites. A replacement atlas, when set, answers in its place.
/// </summary>
public class UIAtlas : MonoBehaviour
{
	[SerializeField] Material material;
	[SerializeField] List<UISpriteData> mSprites = new List<UISpriteData>();
	[SerializeField] float mPixelSize = 1f;
	[SerializeField] UIAtlas mReplacement;

	public Material spriteMaterial
	{
		get { return mReplacement != null ? mReplacement.spriteMaterial : material; }
		set
		{
			if (mReplacement != null) mReplacement.spriteMaterial = value;
			else material = value;
		}
	}

	public Texture texture
	{
		get
		{
			Material mat = spriteMaterial;
			return mat != null ? mat.mainTexture : null;
		}
	}

	public List<UISpriteData> spriteList
	{
		get { return mReplacement != null ? mReplacement.spriteList : mSprites; }
		set
		{
			if (mReplacement != null) mReplacement.spriteList = value;
			else mSprites = value ?? new List<UISpriteData>();
		}
	}

	public float pixelSize
	{
		get { return mReplacement != null ? mReplacement.pixelSize : mPixelSize; }
		set
		{
			if (mReplacement != null) mReplacement.pixelSize = value;
			else mPixelSize = Mathf.Clamp(value, 0.25f, 4f);
		}
	}

	public UIAtlas replacement
	{
		get { return mReplacement; }
		set { mReplacement = value != this ? value : null; }
	}

	/// <summary>The sprite with this name, or null.</summary>
	public UISpriteData GetSprite(string name)
	{
		if (string.IsNullOrEmpty(name)) return null;
		List<UISpriteData> sprites = spriteList;
		for (int i = 0; i < sprites.Count; ++i)
		{
			UISpriteData s = sprites[i];
			if (s != null && s.name == name) return s;
		}
		return null;
	}

	/// <summary>Names of every sprite, in list order.</summary>
	public List<string> GetListOfSprites()
	{
		List<string> names = new List<string>();
		List<UISpriteData> sprites = spriteList;
		for (int i = 0; i < sprites.Count; ++i)
		{
			if (sprites[i] != null && !string.IsNullOrEmpty(sprites[i].name)) names.Add(sprites[i].name);
		}
		return names;
	}

	/// <summary>Sorts the sprite list by name.</summary>
	public void SortAlphabetically()
	{
		spriteList.Sort(delegate(UISpriteData a, UISpriteData b) { return string.CompareOrdinal(a.name, b.name); });
	}
}

/// <summary>
/// A bitmap font: its material (or the atlas its glyphs sit in) and the size it was made at.
/// </summary>
public class UIFont : MonoBehaviour
{
	[SerializeField] Material mMat;
	[SerializeField] UIAtlas mAtlas;
	[SerializeField] string mSpriteName;
	[SerializeField] int mDefaultSize = 16;
	[SerializeField] UIFont mReplacement;

	public Material material
	{
		get
		{
			if (mReplacement != null) return mReplacement.material;
			if (mAtlas != null) return mAtlas.spriteMaterial;
			return mMat;
		}
		set
		{
			if (mReplacement != null) mReplacement.material = value;
			else mMat = value;
		}
	}

	public UIAtlas atlas
	{
		get { return mReplacement != null ? mReplacement.atlas : mAtlas; }
		set
		{
			if (mReplacement != null) mReplacement.atlas = value;
			else mAtlas = value;
		}
	}

	/// <summary>The sprite of the atlas that holds the glyphs.</summary>
	public string spriteName
	{
		get { return mReplacement != null ? mReplacement.spriteName : mSpriteName; }
		set
		{
			if (mReplacement != null) mReplacement.spriteName = value;
			else mSpriteName = value;
		}
	}

	public Texture texture
	{
		get
		{
			Material mat = material;
			return mat != null ? mat.mainTexture : null;
		}
	}

	public int defaultSize
	{
		get { return mReplacement != null ? mReplacement.defaultSize : mDefaultSize; }
		set
		{
			if (mReplacement != null) mReplacement.defaultSize = value;
			else mDefaultSize = value;
		}
	}

	public UIFont replacement
	{
		get { return mReplacement; }
		set { mReplacement = value != this ? value : null; }
	}
}
